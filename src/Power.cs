/*
 * Describes a character power as plain data, with enums for its category, usage, action kind and
 * target kind, and reads and writes it as one `power` XML element. Load and Save use the same
 * attribute and child names, so a saved power loads back. Scalar fields go to attributes, keywords
 * and description lines to repeated child elements, and the flavor text to a final child.
 * CompareTo sets the listing order: by type, then usage, then level for attack and utility powers,
 * then name.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace GoFourth
{
    public enum PowerType
    {
        Attack,
        Utility,
        ClassFeature,
        RacialPower,
        FeatPower,
        ItemPower,
        Max
    }

    public enum PowerUsage
    {
        AtWill,
        Encounter,
        Daily,
        Consumable,
        Max
    }

    public enum ActionType
    {
        Free,
        Minor,
        Move,
        Standard,
        Interrupt,
        Max
    }

    public enum TargetType
    {
        Melee,
        Ranged,
        Personal,
        Close,
        Area,
        Max
    }

    public class Power : IComparable
    {
        /// <summary>
        /// One headed paragraph of a power's rules text; the field initializers are overwritten by
        /// the only constructor.
        /// </summary>
        public class PowerDescriptionLine
        {
            public PowerDescriptionLine(string header, string text)
            {
                Header = header;
                Text = text;
            }

            public string Header = "Effect";
            public string Text = "Unspecified description.";
        }

        public string Name = "Unnamed Power";
        public PowerType Type;
        public string Class = "None";
        public int Level = 1;
        public PowerUsage Usage = PowerUsage.Encounter;
        public ActionType ActionType = ActionType.Standard;
        public TargetType TargetType = TargetType.Personal;
        public string TargetText = "";
        public string Flavor = "Unspecified description.";
        public List<string> Keywords = new List<string>();
        public List<PowerDescriptionLine> DescriptionLines = new List<PowerDescriptionLine>();
        /// <summary>
        /// The renderer draws this many check boxes in the power's header.
        /// </summary>
        public int NumberOfUses = 0;

        /// <summary>
        /// The reader must be positioned on the `power` start element, because the attributes are
        /// read before ReadStartElement moves past it. All nine attributes must be present and
        /// parse, since Enum.Parse and Int32.Parse throw on a missing (null) or unknown value, and
        /// enum names must match case.
        /// </summary>
        public void Load(XmlReader reader)
        {
            Name = reader.GetAttribute("name");
            Type = (PowerType) Enum.Parse(typeof(PowerType), reader.GetAttribute("type"));
            Class = reader.GetAttribute("class");
            Level = Int32.Parse(reader.GetAttribute("level"));
            Usage = (PowerUsage) Enum.Parse(typeof(PowerUsage), reader.GetAttribute("usage"));
            ActionType = (ActionType) Enum.Parse(typeof(ActionType), reader.GetAttribute("actiontype"));
            TargetType = (TargetType) Enum.Parse(typeof(TargetType), reader.GetAttribute("targettype"));
            TargetText = reader.GetAttribute("targettext");
            NumberOfUses = Int32.Parse(reader.GetAttribute("numberofuses"));

            reader.ReadStartElement("power");

            // Reads children in any order until the power's end element, skipping unknown children
            // whole. Keywords and description lines are appended to whatever the lists already
            // hold.
            while (reader.IsStartElement())
            {
                if (reader.Name == "keyword")
                {
                    Keywords.Add(reader.GetAttribute("text"));
                    reader.ReadStartElement("keyword");
                }
                else if (reader.Name == "descriptionline")
                {
                    string header = reader.GetAttribute("header");
                    reader.ReadStartElement("descriptionline");
                    // ReadContentAsString reads the text or CDATA that Save writes, stopping at
                    // the end element.
                    PowerDescriptionLine line = new PowerDescriptionLine(header, reader.ReadContentAsString());
                    reader.ReadEndElement();
                    DescriptionLines.Add(line);
                }
                else if (reader.Name == "flavor")
                {
                    reader.ReadStartElement("flavor");
                    // If several flavor elements appear, the last one wins.
                    Flavor = reader.ReadString();
                    reader.ReadEndElement();
                }
                else
                {
                    reader.Skip();
                }
            }
            reader.ReadEndElement();

            // Keywords are sorted after loading, so they reach the renderer in alphabetical order
            // whatever their order in the file.
            Keywords.Sort();
        }

        /// <summary>
        /// Writes the shape Load reads; rules text and flavor go into CDATA sections, so markup
        /// characters in them need no escaping.
        /// </summary>
        public void Save(XmlWriter writer)
        {
            writer.WriteStartElement("power");
            writer.WriteAttributeString("name", Name);
            writer.WriteAttributeString("type", Type.ToString());
            writer.WriteAttributeString("class", Class);
            writer.WriteAttributeString("level", Level.ToString());
            writer.WriteAttributeString("usage", Usage.ToString());
            writer.WriteAttributeString("actiontype", ActionType.ToString());
            writer.WriteAttributeString("targettype", TargetType.ToString());
            writer.WriteAttributeString("targettext", TargetText);
            writer.WriteAttributeString("numberofuses", NumberOfUses.ToString());

            foreach (string keyword in Keywords)
            {
                writer.WriteStartElement("keyword");
                writer.WriteAttributeString("text", keyword);
                writer.WriteEndElement();
            }

            foreach (PowerDescriptionLine line in DescriptionLines)
            {
                writer.WriteStartElement("descriptionline");
                writer.WriteAttributeString("header", line.Header);
                writer.WriteCData(line.Text);
                writer.WriteEndElement();
            }

            writer.WriteStartElement("flavor");
            writer.WriteCData(Flavor);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Orders first by the declaration order of Type, then of Usage. For example, an Attack (0)
        /// sorts before a Utility (1) because 0 - 1 = -1, and an AtWill power sorts before a Daily
        /// one of the same type.
        /// </summary>
        public int CompareTo(object o)
        {
            // Anything that is not a Power compares as equal.
            if (!(o is Power))
            {
                return 0;
            }            

            Power other = (Power) o;

            if (other.Type != Type)
            {
                return (int) Type - (int) other.Type;
            }
            else if (other.Usage != Usage)
            {
                return (int) Usage - (int) other.Usage;
            }
            else if (Type == PowerType.Attack || Type == PowerType.Utility)
            {
                if (other.Level != Level)
                {
                    return Level - other.Level;
                }
            }
            return Name.CompareTo(other.Name);
        }
    }
}
