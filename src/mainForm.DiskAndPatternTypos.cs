/*
 * Plays two scripted typing scenes on the form. Each one types a Commodore-style command with a
 * typo, backs over the wrong part, retypes the corrected text and then shows the result. Every
 * character is drawn straight onto the window through CreateGraphics and is also stored in
 * screenarray and colorarray, at the cell derived from textx and texty. The pen position moves 14
 * pixels per column and 15 per row. Both methods share textlist, rand, the brushes, the color
 * fields and the textx/texty position, and every delay is a blocking wait, so each call finishes
 * its whole scene before it returns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Commodore64
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Types one of fifteen garbled disk-format lines at the current text position, backs over
        /// it, types the correct command, and prints READY. below it. textx is only advanced and
        /// never wrapped, so the line must fit in the columns left on the row, or the cell index
        /// passed to screenarray goes out of range.
        /// </summary>
        private void FormatDiskE1()
        {
            textlist.Clear();
            // rand.Next(0, 15) returns 0 to 14, and each value matches exactly one of the branches
            // below, so textlist always ends up with a single entry.
            int randomtype = rand.Next(0, 15);
            if (randomtype == 0)
            {
                textlist.Add("OPEM 15,8,15,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 1)
            {
                textlist.Add("OPSN 15,9,15,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 2)
            {
                textlist.Add("OPEN 15,7,15,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 3)
            {
                textlist.Add("OPEN 15,8,15,\"M:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 4)
            {
                textlist.Add("PPEN 15,8,15,\"N:MyDisk,01\":COLSE 15");
            }
            if (randomtype == 5)
            {
                textlist.Add("OOEN 15,8,15,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 6)
            {
                textlist.Add("OOEN 15,8,17,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 7)
            {
                textlist.Add("OPNN 15,8,15,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 8)
            {
                textlist.Add("OPEN 15,8,15,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 9)
            {
                textlist.Add("OPEN 15,8,15,\"X:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 10)
            {
                textlist.Add("OPAN 11,8,15,\"N:MyDisk,01\":VLOSE 15");
            }
            if (randomtype == 11)
            {
                textlist.Add("PPEN 15,8,15,\"N:MyDisk,01\":COOSE 15");
            }
            if (randomtype == 12)
            {
                textlist.Add("OPEN 15,7,14,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 13)
            {
                textlist.Add("OPEB 14,8,15,\"N:MyDisk,01\":CLOSE 15");
            }
            if (randomtype == 14)
            {
                textlist.Add("OPWN 15,7,15,\"N:MyDisk,01\":CLOES 15");
            }
            // Drawing goes straight to the window surface, so characters appear at once but are
            // not kept when the window repaints. The two cell arrays are updated alongside as the
            // record of what was typed.
            Graphics g = this.CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            // Paints background over the current cell before the first character is drawn into it.
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                // Each step draws the cursor block one cell ahead, draws the character, records
                // it, advances textx and pauses. It then paints background where the block was, so
                // the block shows only during the pause.
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    // Integer division by the cell spacing turns a pixel position into a cell
                    // index, offset by two, so any textx inside one cell's span maps to the same
                    // column. colorarray holds the palette index as text.
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    // rand.Next(200, 900) gives 200 to 899 ms per character, so typing has an
                    // uneven rhythm.
                    int speed = rand.Next(200, 900);
                    // Wait() blocks the calling thread for the whole delay, so nothing else on
                    // that thread runs until the scene is over.
                    Task.Delay(speed).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
            // Backs up as many cells as the first line has characters. After typing L characters,
            // textx sits L cells right of its start, so L steps of 14 px bring it back to the
            // start. The corrected line is then typed over the same cells. The first character's
            // array cell is not blanked here; retyping overwrites it.
            for (int i = 0; i < textlist.Count; i++)
            {
                for (int j = textlist[0].Length; j > 0; j--)
                {
                    // The cursor block is drawn one cell left of textx, over the character about
                    // to be covered. Pauses of 100 to 199 ms make backing up faster than typing.
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(" ", drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    colorarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    textx -= 14;
                    int speed = rand.Next(100, 200);
                    Task.Delay(speed).Wait();
                    // On the last step the background fill is skipped, so the cursor block stays
                    // visible at the start of the line as retyping begins.
                    if (j > 1)
                    {
                        mySolidBrush = new SolidBrush(backgroundcolor);
                        g.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }
            textlist.Clear();
            // The correctly spelled command replaces the garbled entry, and the same per-character
            // loop below types it over the erased cells.
            textlist.Add("OPEN 15,8,15,\"N:MyDisk,01\":CLOSE 15");
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    int speed = rand.Next(200, 900);
                    Task.Delay(speed).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            // Returns to the left margin two rows down: 30 pixels, which is two of the 15-pixel
            // row steps used elsewhere.
            textx = starttextx;
            texty = texty + 30;
            // READY. is stored in the arrays one cell per character but drawn below as a single
            // string, with no typing delay.
            for (int i = 0; i < "READY.".Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = "READY.".Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx += 14;
            }
            textx = starttextx;
            PointF drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            // The text uses drawBrush, which holds the cursor color. The background brush assigned
            // on the line before is not used for this draw.
            g.DrawString("READY.", drawFont, drawBrush, drawPoint2);
            // Releases the Graphics and Font that were created for this call.
            g.Dispose();
            drawFont.Dispose();
            // Leaves the text position at the left margin one row under READY. and copies it into
            // hindex and vindex. counter and pausecursor are zeroed with it.
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
        }

        private void DrawBallsE1()
        {
            textlist.Clear();
            // rand.Next(0, 5) gives 0 to 4, one branch per value, so exactly one misspelled line
            // is queued.
            int randomtype = rand.Next(0, 5);
            if (randomtype == 0)
            {
                textlist.Add("10 PPINT \"" + heart + "\"");
            }
            if (randomtype == 1)
            {
                textlist.Add("10 PRITT \"" + heart + "\"");
            }
            if (randomtype == 2)
            {
                textlist.Add("10 PRINY \"" + heart + "\"");
            }
            if (randomtype == 3)
            {
                textlist.Add("10 PRONT \"" + heart + "\"");
            }
            if (randomtype == 4)
            {
                textlist.Add("10 PRUNT \"" + heart + "\"");
            }
            // Typing starts at the top-left text position. starttextx is also the margin that each
            // later line returns to.
            textx = starttextx;
            texty = starttexty;

            // Replaces both grids with new 40 by 25 arrays, indexed column first and then row. It
            // fills them with spaces and the current background index, discarding anything stored
            // before.
            screenarray = new string[40, 25];
            colorarray = new string[40, 25];

            for (int y = 0; y < 25; y++)
            {
                for (int x = 0; x < 40; x++)
                {
                    screenarray[x, y] = " ";
                    colorarray[x, y] = setbackgroundcolor.ToString();
                }
            }
            Graphics g = this.CreateGraphics();
            // Maps the palette index 0 to 15 onto its color field and brush. For an index outside
            // that range no branch runs, so backgroundcolor and mySolidBrush keep their previous
            // values.
            if (setbackgroundcolor == 0)
            {
                backgroundcolor = blackcolor;
                mySolidBrush = new SolidBrush(blackcolor);
            }
            if (setbackgroundcolor == 1)
            {
                backgroundcolor = whitecolor;
                mySolidBrush = new SolidBrush(whitecolor);
            }
            if (setbackgroundcolor == 2)
            {
                backgroundcolor = redcolor;
                mySolidBrush = new SolidBrush(redcolor);
            }
            if (setbackgroundcolor == 3)
            {
                backgroundcolor = cyancolor;
                mySolidBrush = new SolidBrush(cyancolor);
            }
            if (setbackgroundcolor == 4)
            {
                backgroundcolor = purplecolor;
                mySolidBrush = new SolidBrush(purplecolor);
            }
            if (setbackgroundcolor == 5)
            {
                backgroundcolor = greencolor;
                mySolidBrush = new SolidBrush(greencolor);
            }
            if (setbackgroundcolor == 6)
            {
                backgroundcolor = bluecolor;
                mySolidBrush = new SolidBrush(bluecolor);
            }
            if (setbackgroundcolor == 7)
            {
                backgroundcolor = yellowcolor;
                mySolidBrush = new SolidBrush(yellowcolor);
            }
            if (setbackgroundcolor == 8)
            {
                backgroundcolor = orangecolor;
                mySolidBrush = new SolidBrush(orangecolor);
            }
            if (setbackgroundcolor == 9)
            {
                backgroundcolor = browncolor;
                mySolidBrush = new SolidBrush(browncolor);
            }
            if (setbackgroundcolor == 10)
            {
                backgroundcolor = lightredcolor;
                mySolidBrush = new SolidBrush(lightredcolor);
            }
            if (setbackgroundcolor == 11)
            {
                backgroundcolor = darkgreycolor;
                mySolidBrush = new SolidBrush(darkgreycolor);
            }
            if (setbackgroundcolor == 12)
            {
                backgroundcolor = greycolor;
                mySolidBrush = new SolidBrush(greycolor);
            }
            if (setbackgroundcolor == 13)
            {
                backgroundcolor = lightgreencolor;
                mySolidBrush = new SolidBrush(lightgreencolor);
            }
            if (setbackgroundcolor == 14)
            {
                backgroundcolor = lightbluecolor;
                mySolidBrush = new SolidBrush(lightbluecolor);
            }
            if (setbackgroundcolor == 15)
            {
                backgroundcolor = lightgreycolor;
                mySolidBrush = new SolidBrush(lightgreycolor);
            }
            // 565 by 375 covers the text area, since 40 columns of 14 px make 560 and 25 rows of
            // 15 px make 375. The rectangle starts at (30, 30).
            g.FillRectangle(mySolidBrush, 30, 30, 565, 375);
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont = new Font("C64 Pro Mono", fontsize);
            // rand.Next(2, 11) gives 2 to 10 blinks of 405 ms each, so the pause before typing
            // lasts from 810 to 4050 ms, plus the time UpdateCursor itself takes.
            int cursorrnd = rand.Next(2, 11);
            for (int i = 0; i < cursorrnd; i++)
            {
                UpdateCursor();
                Task.Delay(405).Wait();
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    int speed = rand.Next(200, 900);
                    Task.Delay(speed).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                // Backs up a fixed nine cells whatever the line's length, so the retyped PRINT
                // text starts nine cells left of where typing stopped.
                for (int j = 9; j > 0; j--)
                {
                    // The cursor block is drawn and the vacated cell painted over only while j is
                    // above 1. On the final step only the array cell is blanked and textx moved.
                    if (j > 1)
                    {
                        mySolidBrush = new SolidBrush(cursorcolor);
                        g.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    }
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(" ", drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    colorarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    textx -= 14;
                    int speed = rand.Next(100, 200);
                    Task.Delay(speed).Wait();
                    if (j > 1)
                    {
                        mySolidBrush = new SolidBrush(backgroundcolor);
                        g.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }
            textlist.Clear();
            // The corrected PRINT text carries no line number and is typed from where backing up
            // stopped.
            textlist.Add("PRINT \"" + heart + "\"");
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    int speed = rand.Next(200, 900);
                    Task.Delay(speed).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            textx = starttextx;
            // Each finished program line sends the position to the left margin of the next
            // 15-pixel row.
            texty = texty + 15;
            textlist.Clear();
            // The loop range spans 1000 values, the same as the 40 by 25 = 1000 cells that the
            // fill sweep draws later.
            textlist.Add("20 FOR T = 1024 TO 2023");
            // fillchar is the character drawn in every cell during the RUN fill. It is chosen
            // together with the POKE line so the typed code and the fill agree.
            string fillchar = ball.ToString();
            randomtype = rand.Next(0, 5);
            if (randomtype == 0)
            {
                textlist.Add("30 POKE T, 81");
                fillchar = ball.ToString();
            }
            if (randomtype == 1)
            {
                textlist.Add("30 POKE T, 86");
                fillchar = dcross.ToString();
            }
            if (randomtype == 2)
            {
                textlist.Add("30 POKE T, 87");
                fillchar = ball2.ToString();
            }
            if (randomtype == 3)
            {
                textlist.Add("30 POKE T, 91");
                fillchar = cross.ToString();
            }
            if (randomtype == 4)
            {
                textlist.Add("30 POKE T, 102");
                fillchar = blinker.ToString();

            }
            // A fresh blink pause of 2 to 10 blinks comes before the FOR and POKE lines are typed.
            cursorrnd = rand.Next(2, 11);
            for (int i = 0; i < cursorrnd; i++)
            {
                UpdateCursor();
                Task.Delay(405).Wait();
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            // Both queued lines are typed here, and each one returns to the left margin on the
            // next row before the next starts.
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    int speed = rand.Next(200, 900);
                    Task.Delay(speed).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
                textx = starttextx;
                texty = texty + 15;
                int cursorrnd2 = rand.Next(2, 11);
                // The cursor blinks cursorrnd2 times after each line, so the pause varies per line.
                for (int m = 0; m < cursorrnd2; m++)
                {
                    UpdateCursor();
                    Task.Delay(405).Wait();
                }
                mySolidBrush = new SolidBrush(backgroundcolor);
                g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            }
            textlist.Clear();
            // Picks one of five misspelled NEXT lines, 0 to 4, one branch per value.
            randomtype = rand.Next(0, 5);
            if (randomtype == 0)
            {
                textlist.Add("40 MEXT T");
            }
            if (randomtype == 1)
            {
                textlist.Add("40 NEZT T");
            }
            if (randomtype == 2)
            {
                textlist.Add("40 NEXT Y");
            }
            if (randomtype == 3)
            {
                textlist.Add("40 NWXT T");
            }
            if (randomtype == 4)
            {
                textlist.Add("40 NEXR R");
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    int speed = rand.Next(200, 900);
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                // Backs up six cells. Every variant is 9 characters long, so textx ends 9 − 6 = 3
                // cells from the margin, where the keyword starts. "NEXT T" is then typed over the
                // keyword and its variable, covering columns 3 to 8.
                for (int j = 6; j > 0; j--)
                {
                    if (j > 1)
                    {
                        mySolidBrush = new SolidBrush(cursorcolor);
                        g.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    }
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(" ", drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    colorarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    textx -= 14;
                    int speed = rand.Next(100, 200);
                    if (j > 1)
                    {
                        mySolidBrush = new SolidBrush(backgroundcolor);
                        g.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }
            textlist.Clear();
            textlist.Add("NEXT T");
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    int speed = rand.Next(200, 900);
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            // The next line starts at the left margin one row down.
            textx = starttextx;
            texty = texty + 15;
            textlist.Clear();
            textlist.Add("50 GOTO 20");

                cursorrnd = rand.Next(2, 11);
            for (int i = 0; i < cursorrnd; i++)
            {
                UpdateCursor();
                Task.Delay(405).Wait();
            }
            myPen = new Pen(cursorcolor);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    int speed = rand.Next(200, 900);
                    Task.Delay(speed).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
                textx = starttextx;
                texty = texty + 15;
                int cursorrnd2 = rand.Next(2, 11);
                for (int j = 0; j < cursorrnd2; j++)
                {
                    UpdateCursor();
                    Task.Delay(405).Wait();
                }
                myPen = new Pen(cursorcolor);
                mySolidBrush = new SolidBrush(backgroundcolor);
                g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            }
            textlist.Clear();
            // RUN is typed on the current row without moving to a new row afterwards.
            textlist.Add("RUN");
            for (int i = 0; i < textlist.Count; i++)
            {
                string linestring = textlist[i];
                for (int j = 0; j < linestring.Length; j++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    g.DrawString(linestring.Substring(j, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = linestring.Substring(j, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx += 14;
                    int speed = rand.Next(200, 900);
                    Task.Delay(speed).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            // Wipes the same 565 by 375 area as at the start, so the fill sweep draws on an empty
            // screen.
            g.FillRectangle(mySolidBrush, 30, 30, 565, 375);
            mySolidBrush = new SolidBrush(cursorcolor);
            textx = starttextx;
            texty = starttexty;
            // Draws fillchar in all 40×25 cells with a 1 ms wait per cell, giving a visible sweep of
            // at least a second. Only the window is drawn; the cell arrays are not updated, so a
            // later repaint will not show the fill.
            for (int y = 0; y < 25; y++)
            {
                for (int x = 0; x < 40; x++)
                {
                    PointF drawPoint = new PointF(textx, texty);
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.DrawString(fillchar, drawFont, drawBrush, drawPoint);
                    textx += 14;
                    Task.Delay(1).Wait();
                }
                textx = starttextx;
                texty += 15;
            }
            g.Dispose();
            drawFont.Dispose();
            // Keeps the filled screen on view for four seconds before resetting.
            Task.Delay(4000).Wait();
            // Resets the palette indexes. Background index 6 corresponds to bluecolor in the
            // mapping above, and the border and cursor indexes are both set to 14.
            setbackgroundcolor = 6;
            setbordercolor = 14;
            setcursorcolor = 14;
            // After ClearArray and the zeroing of counters and hindex/vindex, Invalidate queues a
            // repaint of the whole form.
            ClearArray();
            counter = 0;
            pausecursor = 0;
            hindex = 0;
            vindex = 0;
            Invalidate();
        }
    }
}
