using System.Xml.Linq;

namespace DorroRio.Internationalization
{
    /// <summary>
    /// One number abbreviation of a locale (group 3500 of the locale settings file):
    /// <c>&lt;NUMBER_ABBR threshold="3"&gt;&lt;NUMBER_ABBR_TITLE value=".."/&gt;&lt;NUMBER_ABBR_ABBREV value=".."/&gt;</c>.
    /// </summary>
    public sealed class NumberAbbreviation
    {
        internal NumberAbbreviation(XElement line)
        {
            foreach (var element in line.Elements())
            {
                if (element.Name.LocalName != "NUMBER_ABBR")
                {
                    continue;
                }

                long threshold;
                if (long.TryParse((string)element.Attribute("threshold"), out threshold))
                {
                    Threshold = threshold;
                }

                foreach (var child in element.Elements())
                {
                    switch (child.Name.LocalName)
                    {
                        case "NUMBER_ABBR_TITLE":
                            Title = (string)child.Attribute("value");
                            break;
                        case "NUMBER_ABBR_ABBREV":
                            Abbreviation = (string)child.Attribute("value");
                            break;
                    }
                }
            }
        }

        /// <summary>The threshold the abbreviation applies from.</summary>
        public long Threshold { get; private set; }

        /// <summary>The full title.</summary>
        public string Title { get; private set; }

        /// <summary>The abbreviation.</summary>
        public string Abbreviation { get; private set; }
    }
}
