/*
 * Parses one name format from XML and applies its modifiers to name text. NAME_FORMAT gives the
 * ID. NAME_FMT_SEG lists dash-separated name items, each of which gets an empty modifier list in
 * FormatInfoDict. Each NAME_FMT_MD1 to MD4 child then adds one modifier per item, matched by
 * position. ApplyModifier is a static helper that transforms one name piece for a single modifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DorroRio.Attributes;

namespace DorroRio.Internationalization.NameEdit
{
    public sealed class NameFormat
    {
        public NameFormatID ID { get; private set; }

        /// <summary>
        /// Created with the object and filled only by the constructor, so a format without segments
        /// has an empty dictionary.
        /// </summary>
        public Dictionary<NameItems, List<NameFormatModifiers>> FormatInfoDict { get; } = new Dictionary<NameItems, List<NameFormatModifiers>>();

        internal NameFormat(XElement formatsXml)
        {
            int fieldValue;
            // Keeps the segment order, so modifiers can be matched to items by position.
            List<NameItems> fieldList = new List<NameItems>();

            foreach (XElement element in formatsXml.Elements())
            {
                string attribute = element.Attribute("value").Value;

                if (!string.IsNullOrEmpty(attribute))
                {
                    switch (element.Name.LocalName)
                    {
                        case "NAME_FORMAT":
                            if (int.TryParse(attribute, out fieldValue))
                            {
                                ID = (NameFormatID)fieldValue;
                            }
                            break;
                        case "NAME_FMT_SEG":
                            // For example, "3-1-2" yields items 3, 1 and 2 in that order. Pieces
                            // that are not numbers are skipped.
                            string[] fieldElements = attribute.Split('-');
                            foreach (string segment in fieldElements)
                            {
                                if(int.TryParse(segment, out fieldValue))
                                {
                                    NameItems fields = (NameItems)fieldValue;
                                    // Add throws ArgumentException when an item repeats, either
                                    // within one segment list or across a second NAME_FMT_SEG
                                    // child.
                                    this.FormatInfoDict.Add(fields, new List<NameFormatModifiers>());
                                    fieldList.Add(fields);
                                }
                            }
                            break;
                        // Modifier children apply only to segments already read. One that comes
                        // before NAME_FMT_SEG sees an empty list and adds nothing.
                        case "NAME_FMT_MD1":
                        case "NAME_FMT_MD2":
                        case "NAME_FMT_MD3":
                        case "NAME_FMT_MD4":
                            ParseModifiers(attribute, fieldList);
                            break;
                    }
                }
            }
        }

        private void ParseModifiers(string xmlData, List<NameItems> formattedNameItems)
        {
            // Modifier k goes to item k. With items 3-1 and modifier text "UpperCase-AddComma",
            // item 3 gets UpperCase and item 1 gets AddComma.
            string[] modifiers = xmlData.Split('-');

            int i = 0;

            foreach(string modifier in modifiers)
            {
                // Extra modifiers beyond the number of items are ignored.
                if(i >= formattedNameItems.Count)
                {
                    break;
                }

                NameFormatModifiers nameFormatModifier;

                // Enum.TryParse accepts a member name or a numeric string. A piece that fails,
                // such as an empty one from "A--B", adds nothing but still uses up its position.
                if (Enum.TryParse(modifier, out nameFormatModifier))
                {
                    NameItems nameItem = formattedNameItems[i];
                    List<NameFormatModifiers> modifierList = this.FormatInfoDict[nameItem];
                    modifierList.Add(nameFormatModifier);
                }
                i++;
            }
        }

        public static string ApplyModifier(string namePiece, NameFormatModifiers modifier, int commaSpaces)
        {
            switch(modifier)
            {
                case NameFormatModifiers.UpperCase:
                    // ToUpper and ToLower use the current culture.
                    return namePiece.ToUpper();
                case NameFormatModifiers.LowerCase:
                    return namePiece.ToLower();
                case NameFormatModifiers.SentenceCase:
                    // Only the first character is uppercased, and the rest is kept as is. An empty
                    // piece throws ArgumentOutOfRangeException, as it does for InitialOnly.
                    return namePiece.Substring(0, 1).ToUpper() + namePiece.Substring(1, namePiece.Length - 1);
                case NameFormatModifiers.InitialOnly:
                    return namePiece.Substring(0, 1);
                case NameFormatModifiers.AddComma:
                    // commaSpaces sets the gap after the comma. For example, 2 with "abc" gives ",
                    // abc", and a negative count throws.
                    return "," + new string(' ', commaSpaces) + namePiece;
                case NameFormatModifiers.AddPeriod:
                    return namePiece += ".";
                case NameFormatModifiers.TrimPeriod:
                    // Removes at most one trailing period. An empty piece throws
                    // IndexOutOfRangeException.
                    return namePiece[namePiece.Length - 1] == '.' ? namePiece.Substring(0, namePiece.Length - 1) : namePiece;
                case NameFormatModifiers.AddHypen:
                    return "-" + namePiece;
                case NameFormatModifiers.AddCommaWithSpace:
                    return ", " + namePiece;
                case NameFormatModifiers.AddQuotationMarks:
                    return "\"" + namePiece + "\"";
                case NameFormatModifiers.AddParentheses:
                    return "(" + namePiece + ")";
            }

            // Modifiers not listed in the switch return the piece unchanged.
            return namePiece;
        }
    }
}
