/*
 * Draws power cards with System.Drawing onto a Graphics surface, filling a rectangle as two
 * columns of blocks and returning the index of the first power it could not place. Each block is
 * stacked top to bottom from a colored header, a shaded flavor strip, a properties section and
 * alternately shaded description lines. Each part returns its size so the next one starts below
 * it. Word wrapping goes through RenderStringWithIndent, which draws one line at a time with
 * RenderStringOneLine. Every text draw reads the shared currentTextColor field, which the header
 * sets to white and back to black around its second pass over the name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GoFourth
{
    public class PowerBlockRenderer
    {
        /// <summary>
        /// Powers are sorted by Power.CompareTo into a copy, and startIndex indexes that sorted
        /// copy, so passing the returned index back in continues in the same order. Each block is
        /// drawn first and only then tested for overflow, so a block that runs past the bottom is
        /// painted over in white. When everything fits, the result is sortedPowers.Count.
        /// </summary>
        public int RenderPowerList(Graphics g, RectangleF renderableArea, ICollection<Power> powers, int startIndex, float spacing)
        {
            PointF location = new PointF(renderableArea.Left, renderableArea.Top);
            // Each column is half the area wide; blocks are drawn spacing narrower than that, so
            // the columns keep a gap.
            float rightColumnX = renderableArea.Left + renderableArea.Width / 2;
            SizeF blockDimensions;

            List<Power> sortedPowers = new List<Power>(powers);
            sortedPowers.Sort();

            int currentPower = 0;
            for (currentPower = startIndex; currentPower < sortedPowers.Count; currentPower++)
            {
                blockDimensions = RenderPowerBlock(g, location, renderableArea.Width / 2 - spacing, sortedPowers[currentPower]);
                if (location.Y + blockDimensions.Height > renderableArea.Bottom)
                {
                    g.FillRectangle(Brushes.White, new RectangleF(location, blockDimensions));
                    // A block that overflows from the top of a column will never fit, so it is
                    // marked rather than retried; the loop then moves on to the next power, below
                    // the mark so that it stays visible.
                    if (location.Y == renderableArea.Top)
                    {
                        Font markFont = new Font("Lucida Sans", 12);
                        g.DrawString("Can't fit!", markFont, Brushes.Red, location.X, location.Y);
                        location.Y += markFont.Height + spacing;
                        markFont.Dispose();
                    }
                    else if (location.X == renderableArea.Left)
                    {
                        // On overflow in the left column, restart at the top of the right column
                        // and step the index back, so the loop's increment retries the same power
                        // there.
                        location.Y = renderableArea.Top;
                        location.X = rightColumnX + spacing;
                        currentPower--;
                    }
                    else
                    {
                        // Overflow in the right column ends the list, with currentPower left on
                        // the power that did not fit.
                        break;
                    }
                }
                else
                {
                    location.Y += blockDimensions.Height + spacing;
                }
            }

            return currentPower;
        }

        /// <summary>
        /// The height is the sum of the four sections' heights; the returned width is the requested
        /// width.
        /// </summary>
        public SizeF RenderPowerBlock(Graphics g, PointF where, float width, Power power)
        {
            SizeF blockSize;
            PointF currentLocation = where;
            bool shade = false;

            blockSize = RenderPowerBlockHeader(g, currentLocation, width, power.Name, FormatPowerType(power.Type, power.Class, power.Level), power.Usage, power.NumberOfUses);
            currentLocation.Y += blockSize.Height;

            blockSize = RenderPowerBlockFlavorText(g, currentLocation, width, power.Flavor);
            currentLocation.Y += blockSize.Height;

            blockSize = RenderPowerBlockProperties(g, currentLocation, width, power);
            currentLocation.Y += blockSize.Height;

            // The first description line is shaded and later lines alternate; with three lines the
            // pattern is shaded, white, shaded.
            shade = !shade;
            foreach (Power.PowerDescriptionLine descriptionLine in power.DescriptionLines)
            {
                blockSize = RenderPowerBlockDescriptionLine(g, currentLocation, width, descriptionLine, shade);
                currentLocation.Y += blockSize.Height;
                shade = !shade;
            }

            return new SizeF(width, currentLocation.Y - where.Y);
        }

        /// <summary>
        /// The name wraps in the space left of the power type text. Its first line is indented by
        /// one font height per use so the check boxes fit before it: for 2 uses and a 19-pixel font
        /// height, the name starts 38 pixels in. Later lines indent 30.
        /// </summary>
        private SizeF RenderPowerBlockHeader(Graphics g, PointF where, float width, string powerName, string powerType, PowerUsage usage, int uses)
        {
            FontFamily family = new FontFamily("Arial Narrow");
            Font nameHeadFont = new Font(family, 12, FontStyle.Bold);
            Font useHeadFont = new Font(family, 8.5f, FontStyle.Bold);
            Color color = Color.Black;
            PointF currentLocation = where;
            SizeF powerTypeSize;
            SizeF renderedSize;

            // Consumable and any other usage keep the black header.
            switch (usage)
            {
                case PowerUsage.AtWill:
                    color = atWillHeaderColor;
                    break;
                case PowerUsage.Encounter:
                    color = encounterHeaderColor;
                    break;
                case PowerUsage.Daily:
                    color = dailyHeaderColor;
                    break;
                default:
                    break;
            }

            powerTypeSize = g.MeasureString(powerType, useHeadFont);
            // This pass supplies the header height for the fill below, and that fill covers
            // whatever it drew.
            renderedSize = RenderStringWithIndent(g, where, width - powerTypeSize.Width, nameHeadFont, powerName, nameHeadFont.Height * uses, 30);

            using (SolidBrush headerBrush = new SolidBrush(color))
            {
                g.FillRectangle(headerBrush, new RectangleF(where, new SizeF(width, renderedSize.Height)));
            }

            // Each use box is a square of the font height minus 10 pixels, inset 5 pixels. Boxes
            // sit one font height apart, which matches the indent given to the name.
            for (int u = 0; u < uses; u++ )
            {
                g.FillRectangle(Brushes.White, currentLocation.X + 5, currentLocation.Y + 5, nameHeadFont.Height - 10, nameHeadFont.Height - 10);
                g.DrawRectangle(Pens.Black, currentLocation.X + 5, currentLocation.Y + 5, nameHeadFont.Height - 10, nameHeadFont.Height - 10);
                currentLocation.X += nameHeadFont.Height;
            }

            StringFormat rightJustify = new StringFormat();
            rightJustify.Alignment = StringAlignment.Far;
            // Right-aligned to the block's right edge and placed so that its bottom lines up with
            // the bottom of the first name line.
            g.DrawString(powerType, useHeadFont, Brushes.White, new PointF(where.X + width, where.Y + nameHeadFont.Height - useHeadFont.Height), rightJustify);

            //Redraw the power name over the shading in white.
            currentTextColor = Color.White;
            // The indent currentLocation.X - where.X equals the box count times the font height,
            // the same as in the first pass, so the white text lands exactly over it.
            RenderStringWithIndent(g, where, width - powerTypeSize.Width, nameHeadFont, powerName, currentLocation.X - where.X, 30);
            // The reset is needed because every later string draw reads this field.
            currentTextColor = Color.Black;

            rightJustify.Dispose();
            useHeadFont.Dispose();
            nameHeadFont.Dispose();
            family.Dispose();
            return renderedSize;
        }

        private SizeF RenderPowerBlockFlavorText(Graphics g, PointF where, float width, string flavor)
        {
            FontFamily family = new FontFamily("Times New Roman");
            Font flavorFont = new Font(family, 10, FontStyle.Italic);

            // The height is measured at the block width truncated to whole pixels, and DrawString
            // wraps the text inside that rectangle.
            SizeF blockSize = g.MeasureString(flavor, flavorFont, (int) width);
            RectangleF bounds = new RectangleF(where, new SizeF(width, blockSize.Height));
            // An empty flavor measures no height, and a gradient brush can't be made for an empty
            // area.
            if (bounds.Height > 0)
            {
                using (Brush shading = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, shadingColor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                {
                    g.FillRectangle(shading, bounds);
                }
            }
            g.DrawString(flavor, flavorFont, Brushes.Black, bounds);

            flavorFont.Dispose();
            family.Dispose();
            return bounds.Size;
        }

        /// <summary>
        /// Lays out two lines: usage, a star and the keywords on the first, and the action and
        /// target on the second. The returned height runs from where to the bottom of the second
        /// line.
        /// </summary>
        private SizeF RenderPowerBlockProperties(Graphics g, PointF where, float width, Power power)
        {
            FontFamily family = new FontFamily("Arial");
            Font boldFont = new Font(family, 8.5f, FontStyle.Bold);
            Font regularFont = new Font(family, 8.5f, FontStyle.Regular);
            SizeF blockSize;
            PointF currentLocation = where;

            blockSize = RenderString(g, currentLocation, width, boldFont, power.Usage.ToString());
            currentLocation.X += blockSize.Width;

            blockSize = RenderStar(g, new PointF(currentLocation.X, currentLocation.Y + boldFont.Height * .125f), boldFont.Height * .75f);
            currentLocation.X += blockSize.Width;

            // Joins keywords with commas, so Arcane and Fire give "Arcane, Fire"; an empty list
            // gives an empty string.
            String keywordString = "";
            foreach (String keyword in power.Keywords)
            {
                if (keywordString != "")
                    keywordString += ", ";

                keywordString += keyword;
            }

            // Keywords start after the usage and star, and wrapped lines fall back to an indent of
            // 15.
            blockSize = RenderStringWithIndent(g, new PointF(where.X, currentLocation.Y), width, boldFont, keywordString, currentLocation.X - where.X, 15);
            // With no keywords nothing is drawn and the height is zero, yet the usage line still
            // takes one line.
            currentLocation.X = where.X; currentLocation.Y += Math.Max(blockSize.Height, boldFont.Height);

            blockSize = RenderString(g, currentLocation, width, boldFont, power.ActionType.ToString() + " Action");

            // The target always starts at the width of "Standard Action", so it lines up across
            // blocks whatever the action type.
            currentLocation.X = where.X + g.MeasureString("Standard Action", boldFont).Width;
            blockSize = RenderString(g, currentLocation, width - currentLocation.X + where.X, boldFont, power.TargetType.ToString());
            if (power.TargetText != "")
            {
                // Target text follows the target type on the same line. Because where is already
                // the target column, wrapped lines use indent 0 and align under the target type.
                blockSize = RenderStringWithIndent(g, currentLocation, width - currentLocation.X + where.X, regularFont, power.TargetText, blockSize.Width, 0);
            }

            // Only the last rendered piece's height is added: the target text's when present,
            // otherwise the target type's measured height.
            currentLocation.X = where.X; currentLocation.Y += blockSize.Height;

            regularFont.Dispose();
            boldFont.Dispose();
            family.Dispose();
            return new SizeF(width, currentLocation.Y - where.Y);
        }

        /// <summary>
        /// The bold header is followed by ": ", and its measured width becomes the first-line
        /// indent of the text, so the text continues on the header's line. Wrapped lines indent 15.
        /// </summary>
        private SizeF RenderPowerBlockDescriptionLine(Graphics g, PointF where, float width, Power.PowerDescriptionLine line, bool shaded)
        {
            FontFamily family = new FontFamily("Arial");
            Font regularFont = new Font(family, 8.5f, FontStyle.Regular);
            Font boldFont = new Font(family, 8.5f, FontStyle.Bold);
            SizeF blockSize = new SizeF(0, 0);

            if (line.Header != "")
            {
                blockSize = g.MeasureString(line.Header + ": ", boldFont, (int) width);
            }

            // First pass only measures; the background fill below covers this text, so it is drawn
            // again below.
            SizeF textSize = RenderStringWithIndent(g, where, width, regularFont, line.Text, blockSize.Width, 15);
            // The box height comes from the text alone; the header is drawn unwrapped on the first
            // line.
            RectangleF boundingBox = new RectangleF(where, new SizeF(width, textSize.Height));
            Brush backColor = null;
            // An empty text has no height, and a gradient brush can't be made for an empty area.
            if (shaded && boundingBox.Height > 0)
            {
                backColor = new System.Drawing.Drawing2D.LinearGradientBrush(boundingBox, shadingColor, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            }
            else
            {
                backColor = Brushes.White;
            }
            g.FillRectangle(backColor, boundingBox);
            // The shared white brush is not ours to dispose.
            if (backColor != Brushes.White)
            {
                backColor.Dispose();
            }

            if (line.Header != "")
            {
                using (SolidBrush headerBrush = new SolidBrush(currentTextColor))
                {
                    g.DrawString(line.Header + ": ", boldFont, headerBrush, where);
                }
            }

            RenderStringWithIndent(g, where, width, regularFont, line.Text, blockSize.Width, 15);
            boldFont.Dispose();
            regularFont.Dispose();
            family.Dispose();
            return boundingBox.Size;
        }

        /// <summary>
        /// Measures and draws with GenericTypographic, the same format RenderStringOneLine measures
        /// with, so widths returned here line up with wrapped text. The draw itself is a single
        /// unwrapped call at where.
        /// </summary>
        private SizeF RenderString(Graphics g, PointF where, float width, Font font, string text)
        {
            SizeF renderedSize = g.MeasureString(text, font, (int)width, StringFormat.GenericTypographic);

            using (SolidBrush textBrush = new SolidBrush(currentTextColor))
            {
                g.DrawString(text, font, textBrush, where, StringFormat.GenericTypographic);
            }
            return renderedSize;
        }
        
        /// <summary>
        /// Each pass draws one line into the space from the current x to the right edge at where.X
        /// + width, then moves down one font height. The returned height is the number of lines
        /// times the font height, so empty text returns zero. For example, text that wraps into
        /// three lines with a 13-pixel font returns 39.
        /// </summary>
        private SizeF RenderStringWithIndent(Graphics g, PointF where, float width, Font font, string text, float firstLineIndent, float subsequentLineIndent)
        {
            string remainingText = text;
            PointF currentLocation = where;

            currentLocation.X += firstLineIndent;
            while (remainingText != "")
            {
                remainingText = RenderStringOneLine(g, currentLocation, width - currentLocation.X + where.X, font, remainingText);
                // Lines after the first start at subsequentLineIndent from where, whatever
                // firstLineIndent was.
                currentLocation.X = where.X + subsequentLineIndent;
                currentLocation.Y += font.Height;
            }

            return new SizeF(width, currentLocation.Y - where.Y); 
        }

        private string RenderStringOneLine(Graphics g, PointF where, float width, Font font, string text)
        {
            // Render as many words as fit on one line, returning the remaining text.
            int toRender = 1;
            // Grows the prefix while one more character still fits and is not a newline, up to the
            // end of the text; at least one character is always taken, so the caller's loop always
            // makes progress.
            while (toRender < text.Length && text[toRender] != '\n' && g.MeasureString(text.Substring(0, toRender + 1), font, Int32.MaxValue, StringFormat.GenericTypographic).Width < width)
            {
                toRender++;
            }

            // Backs off to the nearest space or newline so that a word is not split, with no
            // back-off when the rest of the text fits. Example: with "Fire burst" and room for
            // "Fire bu", toRender goes from 7 back to 4, "Fire" is drawn and "burst" is returned.
            while (toRender < text.Length && toRender > 1 && (text[toRender] != ' ' && text[toRender] != '\n'))
            {
                toRender--;
            }

            using (SolidBrush textBrush = new SolidBrush(currentTextColor))
            {
                g.DrawString(text.Substring(0, toRender), font, textBrush, where, StringFormat.GenericTypographic);
            }
            // TrimStart drops the break character and any leading whitespace, so the next line
            // doesn't start with a space.
            return text.Substring(toRender).TrimStart();
        }

        /// <summary>
        /// Draws a black square and cuts from each corner a white quarter circle of radius size /
        /// 2, each pie centered on a corner and swept inward, leaving a four-pointed star. The
        /// square's size is returned so the caller advances past it.
        /// </summary>
        private SizeF RenderStar(Graphics g, PointF where, float size)
        {
            SizeF blockSize = new SizeF(size, size);
            g.FillRectangle(Brushes.Black, new RectangleF(where, blockSize));
            g.FillPie(Brushes.White, where.X - size / 2, where.Y - size / 2, size, size, 0, 90);
            g.FillPie(Brushes.White, where.X + size / 2, where.Y - size / 2, size, size, 90, 90);
            g.FillPie(Brushes.White, where.X - size / 2, where.Y + size / 2, size, size, 0, -90);
            g.FillPie(Brushes.White, where.X + size / 2, where.Y + size / 2, size, size, 180, 90);
            return blockSize;
        }

        /// <summary>
        /// Examples: an Attack of class Wizard at level 3 gives "Wizard Attack 3", and at level 0
        /// "Wizard Attack Cantrip"; a ClassFeature gives "Wizard Feature". Values not in the
        /// switch, such as Max, keep "Unknown Type".
        /// </summary>
        private string FormatPowerType(PowerType type, string characterClass, int level)
        {
            string powerTypeString = "Unknown Type";

            switch (type)
            {
                case PowerType.Attack:
                case PowerType.Utility:
                    powerTypeString = characterClass + " " + type.ToString() + " " + (level == 0 ? "Cantrip" : level.ToString());
                    break;
                case PowerType.ClassFeature:
                    powerTypeString = characterClass + " Feature";
                    break;
                case PowerType.RacialPower:
                    powerTypeString = "Racial Power";
                    break;
                case PowerType.FeatPower:
                    powerTypeString = "Feat Power";
                    break;
                case PowerType.ItemPower:
                    powerTypeString = "Item Power";
                    break;
            }
            return powerTypeString;
        }

        /// <summary>
        /// Header fills that RenderPowerBlockHeader picks by usage.
        /// </summary>
        Color atWillHeaderColor = Color.FromArgb(96, 151, 105);
        Color encounterHeaderColor = Color.FromArgb(149, 17, 51);
        Color dailyHeaderColor = Color.FromArgb(75, 76, 78);
        /// <summary>
        /// The start color of the horizontal gradients, fading to white, under flavor text and
        /// shaded description lines.
        /// </summary>
        Color shadingColor = Color.FromArgb(221, 220, 204);
        /// <summary>
        /// Shared text color read by every string draw in this class.
        /// </summary>
        Color currentTextColor = Color.Black;
    }
}
