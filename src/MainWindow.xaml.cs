using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace PlikiXML
{
    /// <summary>
    /// Logika interakcji dla klasy MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            if (File.Exists("ustawienia.xml")) odczytajUstawieniaZPlikuXml();
            // The feed is loaded synchronously in the constructor, so the window appears only
            // after the download finishes; a network or parse error is shown in a message box and
            // the window opens with an empty tree.
            try
            {
                ZapełnijDrzewo(treeView, "http://www.nbp.pl/kursy/xml/LastC.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
 private void zapiszUstawieniaWPlikuXml()
 {
    XDocument ustawienia = new XDocument(
       new XDeclaration("1.0", "utf-8", "yes"),
       new XComment("Geometria okna"),
       new XElement("korzeń",                 
                 new XElement("położenie",
                   new XElement("X", Left),
                   new XElement("Y", Top)
                   ),
                 new XElement("rozmiar",
                   new XElement("W", this.Width),
                   new XElement("H", Height)
                   )
               )
         );
 ustawienia.Root.Add(new XComment("komentarz"));
 ustawienia.Save("ustawienia.xml");
}

    /// <summary>
    /// Settings are written only when the window closes; the constructor reads them back at the
    /// next start.
    /// </summary>
    private void Window_Closed(object sender, EventArgs e)
    {
        zapiszUstawieniaWPlikuXml();
    }
    private void odczytajUstawieniaZPlikuXml()
    {
      // Element lookups return null when a tag is missing, so a file without położenie/rozmiar or
      // X/Y/W/H throws NullReferenceException on .Value.
      XDocument ustawienia = XDocument.Load("ustawienia.xml");

      string xStr = ustawienia.Root.Element("położenie").Element("X").Value;
      // Left, Top, Width and Height are doubles, saved in invariant form, e.g. "100.5".
      Left = double.Parse(xStr, CultureInfo.InvariantCulture);

      string yStr = ustawienia.Root.Element("położenie").Element("Y").Value;
      Top= double.Parse(yStr, CultureInfo.InvariantCulture);

      string szerokośćStr = ustawienia.Root.Element("rozmiar").Element("W").Value;
      Width = double.Parse(szerokośćStr, CultureInfo.InvariantCulture);

      string wysokośćStr = ustawienia.Root.Element("rozmiar").Element("H").Value;
      Height= double.Parse(wysokośćStr, CultureInfo.InvariantCulture);
   }
        private void DodajWęzeł(XElement elementXml, TreeViewItem treeNode)
        {
            var children = elementXml.Elements();                    // Dzieci bieżącego elementu XML
            foreach (var element in children)                         // Przejrzyj dzieci
            {
                string item = element.Name.LocalName;               // Nazwa dziecka
                // Only leaves with non-empty text get their value in the header, e.g. "kurs_sredni
                // 4,1234"; parents and empty leaves show just the name.
                if (!element.HasElements
                  && !String.IsNullOrEmpty(element.Value))          // Element nie ma dzieci, 
                    item += " " + element.Value;                    //   więc dodaj wartość

                var węzeł = new TreeViewItem                         // Utwórz węzeł drzewa
                {
                    Header = item,                                    // Opis węzła
                    IsExpanded = true                                // będzie rozwinięty
                };
                treeNode.Items.Add(węzeł);                          // Dodaj węzeł do drzewa
                DodajWęzeł(element, węzeł);                         // Rekurencja
            }
        } 

        public void ZapełnijDrzewo(TreeView tv, string nazwaPliku)
        {
            // Clearing first keeps repeated calls from stacking several roots in the tree.
            tv.Items.Clear();                                         // Usuń drzewo

            XDocument xml = XDocument.Load(nazwaPliku);          // Wczytaj plik XML
            var root = new TreeViewItem
            {
                Header = xml.Root.Name.LocalName,
                IsExpanded = true
            };
            tv.Items.Add(root);                                     // Pierwszy węzeł drzewa

            tv.BeginInit();
            DodajWęzeł(xml.Root, root);                              // Dodaj resztę drzewa
            tv.EndInit();
        }

    }
}
