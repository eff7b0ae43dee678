// Stand-in for the Crystal Reports engine (a renderer), called members only: a report holds the
// table bound to it and named text/field objects in its sections; printing only records what was asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A report: its sections, the table bound to it, its printer and the print requests made.</summary>
    public class ReportDocument : Component
    {
        private readonly List<Section> sections = new List<Section>();
        private readonly List<PrintRequest> printRequests = new List<PrintRequest>();

        public ReportDocument()
        {
            PrintOptions = new PrintOptions();
        }

        public PrintOptions PrintOptions { get; private set; }

        /// <summary>The table last bound with SetDataSource (null before).</summary>
        public DataTable DataSource { get; private set; }

        /// <summary>The report's sections, in order.</summary>
        public ReadOnlyCollection<Section> Sections
        {
            get { return sections.AsReadOnly(); }
        }

        /// <summary>Every text object of every section, in section order.</summary>
        public IEnumerable<TextObject> TextObjects
        {
            get
            {
                foreach (Section section in sections)
                    foreach (ReportObject item in section.ReportObjects)
                        if (item is TextObject)
                            yield return (TextObject)item;
            }
        }

        /// <summary>What PrintToPrinter was asked, one entry a call (there is no printer).</summary>
        public ReadOnlyCollection<PrintRequest> PrintRequests
        {
            get { return printRequests.AsReadOnly(); }
        }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
        }

        /// <summary>Binds the first table of the set (none if it has no table).</summary>
        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet != null && dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
        }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            printRequests.Add(new PrintRequest(PrintOptions.PrinterName, nCopies, collated, startPageN, endPageN));
        }

        protected Section AddSection(string name)
        {
            Section section = new Section(name);
            sections.Add(section);
            return section;
        }
    }

    /// <summary>
    /// Base of a report class: Section1 to Section5. A report class declares its named objects with
    /// e.g. <c>Section1.Add(new FieldObject("Field1"))</c>; a name it does not declare becomes a text object on first lookup.
    /// </summary>
    public class ReportClass : ReportDocument
    {
        public ReportClass()
        {
            Section1 = AddSection("Section1");
            Section2 = AddSection("Section2");
            Section3 = AddSection("Section3");
            Section4 = AddSection("Section4");
            Section5 = AddSection("Section5");
        }

        public Section Section1 { get; private set; }
        public Section Section2 { get; private set; }
        public Section Section3 { get; private set; }
        public Section Section4 { get; private set; }
        public Section Section5 { get; private set; }
    }

    public class Section
    {
        public Section(string name)
        {
            Name = name;
            ReportObjects = new ReportObjects();
        }

        public string Name { get; private set; }

        public ReportObjects ReportObjects { get; private set; }

        /// <summary>Declares named objects of this section.</summary>
        public void Add(params ReportObject[] objects)
        {
            foreach (ReportObject item in objects)
                ReportObjects.Add(item);
        }
    }

    /// <summary>A section's objects by name; looking up a name not held yet adds an empty text object of that name.</summary>
    public class ReportObjects : IEnumerable<ReportObject>
    {
        private readonly List<ReportObject> items = new List<ReportObject>();
        private readonly Dictionary<string, ReportObject> byName = new Dictionary<string, ReportObject>(StringComparer.Ordinal);

        public ReportObject this[string name]
        {
            get
            {
                ReportObject item;
                if (!byName.TryGetValue(name, out item))
                {
                    item = new TextObject(name);
                    Add(item);
                }
                return item;
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        internal void Add(ReportObject item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (byName.ContainsKey(item.Name))
                throw new ArgumentException("The section already holds an object named '" + item.Name + "'.");
            byName.Add(item.Name, item);
            items.Add(item);
        }

        public IEnumerator<ReportObject> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class ReportObject
    {
        protected ReportObject(string name)
        {
            if (name == null) throw new ArgumentNullException("name");
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class TextObject : ReportObject
    {
        public TextObject(string name) : this(name, "") { }

        public TextObject(string name, string text) : base(name)
        {
            Text = text;
            Color = Color.Black;
        }

        public string Text { get; set; }

        public Color Color { get; set; }
    }

    /// <summary>An object showing a column of the bound table; only its colour is settable.</summary>
    public class FieldObject : ReportObject
    {
        public FieldObject(string name) : base(name)
        {
            Color = Color.Black;
        }

        public Color Color { get; set; }
    }

    public class PrintOptions
    {
        public PrintOptions()
        {
            PrinterName = "";
        }

        public string PrinterName { get; set; }
    }

    /// <summary>One PrintToPrinter call as asked.</summary>
    public sealed class PrintRequest
    {
        public PrintRequest(string printerName, int copies, bool collated, int startPage, int endPage)
        {
            PrinterName = printerName;
            Copies = copies;
            Collated = collated;
            StartPage = startPage;
            EndPage = endPage;
        }

        public string PrinterName { get; private set; }
        public int Copies { get; private set; }
        public bool Collated { get; private set; }
        public int StartPage { get; private set; }
        public int EndPage { get; private set; }
    }
}
