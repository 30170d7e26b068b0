/*
 * Parses one name format from XML and applies its formatting modifiers to name pieces.
 * NAME_FMT_SEG lists the format's name items as dash-separated numbers; each becomes a key in
 * FormatInfoDict with an empty modifier list and is remembered in order. Each NAME_FMT_MD1 to MD4
 * child is a dash-separated list aligned by position with those items, and ParseModifiers appends
 * every parsed modifier to the matching item's list. The segment child must come before the
 * modifier children, because modifiers are matched only against items already read. ApplyModifier
 * is a static helper that turns one piece and one modifier into text.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

#endregion

namespace DorroRio.Internationalization.NameEdit
{
    public sealed class NameFormat
    {
        /// <summary>
        /// Maps each formatted name item to its list of modifiers.
        /// </summary>
        public readonly Dictionary<NameItems, List<NameFormatModifiers>> FormatInfoDict = new Dictionary<NameItems, List<NameFormatModifiers>>();

        #region NameFormat Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="NameFormat"/> class.
        /// </summary>
        internal NameFormat(XElement formatsXml)
        {
            int temp;
            // Items in segment order. The list index is how modifier positions are matched to
            // items.
            var formattedNameItems = new List<NameItems>();

            // Create properties from XML
            foreach (var element in formatsXml.Elements())
            {
                var nextValue = element.Attribute("value").Value;
                if (!string.IsNullOrEmpty(nextValue))
                {

                    switch (element.Name.LocalName)
                    {
                        case "NAME_FORMAT":
                            if (int.TryParse(nextValue, out temp))
                            {
                                // Non-numeric text leaves ID at the NameFormatID value for zero,
                                // which can then collide with another format in NameEditInfo's
                                // duplicate check.
                                this.ID = (NameFormatID)temp;
                            }
                            break;

                        case "NAME_FMT_SEG":
                            // For example, "3-1-2" yields the items 3, 1 and 2 in that order.
                            // Parts that are not integers are skipped and take no position.
                            var segs = nextValue.Split('-');
                            foreach (var seg in segs)
                            {
                                if (int.TryParse(seg, out temp))
                                {
                                    var ni = (NameItems)temp;
                                    // Dictionary.Add throws ArgumentException if an item appears
                                    // twice in the segments or is repeated by a second
                                    // NAME_FMT_SEG.
                                    this.FormatInfoDict.Add(ni, new List<NameFormatModifiers>());
                                    formattedNameItems.Add(ni);
                                }
                            }
                            break;

                        case "NAME_FMT_MD1":
                        case "NAME_FMT_MD2":
                        case "NAME_FMT_MD3":
                        case "NAME_FMT_MD4":
                            // Up to four modifier children can stack up to four modifiers per
                            // item, in child order. If one comes before NAME_FMT_SEG, the item
                            // list is still empty and nothing is added.
                            this.ParseModifiers(nextValue, formattedNameItems);
                            break;

                        default: 
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Methods that parse the format xml data.
        /// </summary>
        private void ParseModifiers(string xmlData, List<NameItems> formattedNameItems)
        {
            var splitData = xmlData.Split('-');
            int index = 0;

            foreach (var x in splitData)
            {
                // Modifier parts beyond the last item are ignored. With items [3,1,2] and
                // "A-B-C-D", parts 0 to 2 map to the three items and part 3 ends the loop.
                if (index >= formattedNameItems.Count)
                {
                    break;
                }
                else
                {
                    NameFormatModifiers tempModifier;
                    // Enum.TryParse accepts a member name or a number. An unparseable part is
                    // skipped but still uses up its position because index advances below, so
                    // "x-UpperCase" modifies only the second item.
                    if (Enum.TryParse(x, out tempModifier))
                    {
                        var nameItem = formattedNameItems[index];
                        // The key always exists, because every entry in formattedNameItems was
                        // added to FormatInfoDict at the same time.
                        var modifierList = this.FormatInfoDict[nameItem];
                        modifierList.Add(tempModifier);
                    }
                }
                index++;
            }
        }
        #endregion

        #region Helper methods

       /// <summary>
       /// Applies a formatting modifier to a name piece.
       /// </summary>
       /// <param name="namePiece"></param>
       /// <param name="modifier"></param>
       /// <param name="commaSpaces"></param>
       /// <returns></returns>
        public static string ApplyModifier(string namePiece, NameFormatModifiers modifier, int commaSpaces)
        {
            switch (modifier)
            {
                case NameFormatModifiers.UpperCase:
                    {
                        return namePiece.ToUpper();
                    }

                case NameFormatModifiers.LowerCase:
                    {
                        return namePiece.ToLower();
                    }

                case NameFormatModifiers.SentenceCase:
                    {
                        // Uppercases only the first character and keeps the rest unchanged, so
                        // "smith" gives "Smith" and "mCdonald" gives "MCdonald". Substring(0, 1)
                        // needs a piece of at least one character.
                        return namePiece.Substring(0, 1).ToUpper() + namePiece.Substring(1, namePiece.Length - 1);
                    }

                case NameFormatModifiers.InitialOnly:
                    {
                        return namePiece.Substring(0, 1);
                    }

                case NameFormatModifiers.AddComma:
                    {   
                        string addSpaces= "";
                        
                        // Puts commaSpaces spaces between the comma and the piece: with 2, "Jr"
                        // gives ",  Jr". Zero or a negative count adds no spaces.
                        for (int i = 1; i <= commaSpaces; i++)
                        {
                         addSpaces+=" ";
                        }
                        return "," + addSpaces + namePiece;
                    }

                case NameFormatModifiers.AddPeriod:
                    {
                        return namePiece = namePiece + ".";
                    }

                case NameFormatModifiers.TrimPeriod:
                    {
                        // Reads the last character, so the piece must be non-empty. Only one
                        // trailing period is removed, so "Dr.." gives "Dr.".
                        if (namePiece[namePiece.Length - 1] == '.')
                        {
                            return namePiece.Substring(0, namePiece.Length - 1);
                        }
                        else
                        {
                            return namePiece;
                        }
                    }

                case NameFormatModifiers.AddHypen:
                    {
                        // The hyphen is put before the piece, not after: "Smith" gives "-Smith".
                        return "-" + namePiece;
                    }

                case NameFormatModifiers.AddCommaWithSpace:
                    {
                        // Always exactly one space, unlike AddComma, whose spacing comes from
                        // commaSpaces.
                        return ", " + namePiece;
                    }

                case NameFormatModifiers.AddQuotationMarks:
                    {
                        return "\"" + namePiece + "\"";
                    }

                case NameFormatModifiers.AddParentheses:
                    {
                        return "(" + namePiece + ")";
                    }

                default:
                    {
                        // Any modifier without a case here returns the piece unchanged.
                        return namePiece;
                    }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the ID.
        /// </summary>
        public NameFormatID ID { get; private set; }

        #endregion
    }
}
