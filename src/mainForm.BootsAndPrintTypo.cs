/*
 * Three scripted screen scenes play on a simulated 40 by 25 text screen. Each types a command one
 * character at a time, with random pauses and a block cursor running ahead, then prints canned
 * output lines. Text is drawn straight onto the form through CreateGraphics. At the same time each
 * character goes into screenarray and its color code into colorarray, with textx and texty acting
 * as a pixel cursor that steps 14 px per character and 15 px per row. Every wait blocks the
 * calling thread with Task.Delay().Wait(), and PictureBox changes go through Invoke. Two scenes
 * end by resetting colors and cursor fields and calling Invalidate; the typo scene leaves the
 * cursor just below its output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace Commodore64
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Plays a disk directory listing, a load and a boot message, then shows two PictureBox
        /// screens with a pointer that slides down before the form is reset. It starts from a blank
        /// screen at the top-left position, so earlier text is thrown away.
        /// </summary>
        private void LoadGeos()
        {
            // textlist holds the lines the typing loop below enters as if keyed in.
            textlist.Clear();
            textlist.Add("LOAD\"$\",8");
            textx = starttextx;
            texty = starttexty;
            // The arrays are indexed [column, row], 40 by 25, and are replaced rather than
            // cleared, so anything holding the old arrays keeps the old contents.
            screenarray = new string[40, 25];
            colorarray = new string[40, 25];

            // Each cell starts as a space whose color code is the background number as a string,
            // so the stored screen matches the blank area painted below.
            for (var y = 0; y < 25; y++)
            {
                for (var x = 0; x < 40; x++) 
                {
                    screenarray[x, y] = " ";
                    colorarray[x, y] = setbackgroundcolor.ToString();
                }
            }

            // CreateGraphics draws at once, outside the paint cycle; this Graphics object stays in
            // use until it is disposed just before the PictureBox phase.
            Graphics formGraphics = this.CreateGraphics();
            // Maps the background number 0 to 15 onto a color and a fill brush. For a value
            // outside 0 to 15 no branch matches, so backgroundcolor and mySolidBrush keep whatever
            // they held before.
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

            // Fills the 565 by 375 area at (30, 30), which wipes all earlier text while leaving
            // the area outside it as it was.
            formGraphics.FillRectangle(mySolidBrush, 30, 30, 565, 375);

            drawString = "";
            // drawBrush uses cursorcolor, so typed text and output lines share the cursor's color.
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont = new Font("C64 Pro Mono", fontsize);

            // rand.Next(2, 11) yields 2 to 10, because the upper bound is excluded.
            var cursorrnd = rand.Next(2, 11);


            // With 405 ms between calls to UpdateCursor, the idle pause before typing lasts from
            // 0.81 s (2 calls) to 4.05 s (10 calls).
            for (var i = 0; i < cursorrnd; i++)
            {
                UpdateCursor();
                Task.Delay(405).Wait();
            }

            // Clears the cell at the cursor position so nothing is left under the first typed
            // character.
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            foreach (var curitem in textlist)
            {
                // The block cursor is drawn one cell ahead (textx + 16) and the character at
                // textx. After textx moves on 14 px, the fill at the new textx + 2 paints over
                // that same block once the pause ends, so the block shows in the next cell only
                // while the program waits.
                for (var i = 0; i < curitem.Length; i++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    formGraphics.DrawString(curitem.Substring(i, 1), drawFont, drawBrush, drawPoint);
                    // The cell index is the pixel position divided by xspace (or yspace) minus 2.
                    // textx must therefore lie between 2 * xspace and 42 * xspace, and texty
                    // between 2 * yspace and 27 * yspace; otherwise the array access throws
                    // IndexOutOfRangeException.
                    screenarray[textx / xspace - 2, texty / yspace - 2] = curitem.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    // Pauses 200 to 899 ms per keystroke, which gives the typing an uneven pace.
                    var waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }

                // After each typed line the cursor returns to the left edge and moves down one 15
                // px row.
                textx = starttextx;
                texty = texty + 15;
            }

            // Output lines are stored cell by cell first and then drawn once as a whole string
            // from the start of the row.
            string s = "SEARCHING FOR $";
            textx = starttextx;
            // texty already moved one row after the typed command, so this second step leaves one
            // blank row between the command and this line.
            texty = texty + 15;
            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            PointF drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint2);

            textx = starttextx;
            texty = texty + 15;

            // Holds the SEARCHING line for 2 s before LOADING appears directly below it.
            Task.Delay(2000).Wait();

            s = "LOADING";
            textx = starttextx;

            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint3);

            textx = starttextx;
            texty = texty + 15;

            // READY. goes on the row right after LOADING, because texty was already advanced past
            // LOADING.
            s = "READY.";

            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            PointF drawPoint4 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString("READY.", drawFont, drawBrush, drawPoint4);

            textx = starttextx;
            texty = texty + 15;

            // A fresh random idle pause of 2 to 10 cursor updates before the next command is
            // typed.
            cursorrnd = rand.Next(2, 11);

            for (var i = 0; i < cursorrnd; i++)
            {
                UpdateCursor();
                Task.Delay(405).Wait();
            }

            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            textlist.Clear();
            textlist.Add("LIST");

            // Unlike the first typing loop, this one does not advance the row at the end of the
            // line; the row change happens after the 1 s wait below.
            foreach (var curitem in textlist)
            {
                for (var i = 0; i < curitem.Length; i++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    formGraphics.DrawString(curitem.Substring(i, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = curitem.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    var waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            Task.Delay(1000).Wait();

            textx = starttextx;
            texty = texty + 15;

            // These char constants lie in the Unicode private-use range U+E000 to U+F8FF and are
            // combined into the header line below.
            char unicodquote = '\xE222';
            char unicodE = '\xE245';
            char unicodG = '\xE247';
            char unicodO = '\xE24F';
            char unicodS = '\xE253';
            char unicodspace = '\xE220';
            char unicodP = '\xE250';
            char unicod2 = '\xE232';
            char unicodA = '\xE241';
            // The header is "0 " plus 22 of the constants, 24 characters in all. Each character is
            // stored as its own cell, so it fills 24 columns.
            s = "0 " + unicodquote + unicodG + unicodE + unicodO + unicodS + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodquote + unicodspace + unicodS + unicodP + unicodspace + unicod2 + unicodA;

            textx = starttextx;
            // Together with the step just above, this puts the header two rows below the LIST
            // line, leaving one blank row.
            texty = texty + 15;
            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint2);


            textx = starttextx;

            // The entries are padded with spaces so the quoted names and the PRG column line up by
            // character position.
            s = "1    \"GEOS\"           PRG";

            textx = starttextx;
            texty = texty + 15;
            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint2);


            textx = starttextx;

            s = "51   \"GEOSV2\"         PRG";

            textx = starttextx;
            texty = texty + 15;
            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint2);


            textx = starttextx;

            s = "5 BLOCKS FREE.";

            textx = starttextx;
            texty = texty + 15;
            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint2);


            textx = starttextx;

            s = "READY.";

            textx = starttextx;
            texty = texty + 15;
            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint2);

            // Picks the idle pause before the load command. The cursor row is moved below READY.
            // first, so the updates happen on the empty row.
            cursorrnd = rand.Next(2, 11);

            textx = starttextx;
            texty = texty + 15;

            for (var i = 0; i < cursorrnd; i++)
            {
                UpdateCursor();
                Task.Delay(405).Wait();
            }

            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            textlist.Clear();
            // The command typed on the row below the last READY.
            textlist.Add("LOAD\"GEOS\",8,1");

            foreach (var curitem in textlist)
            {
                for (var i = 0; i < curitem.Length; i++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    formGraphics.DrawString(curitem.Substring(i, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = curitem.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    var waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            // Holds the typed load command on screen for 2 s before the screen is wiped.
            Task.Delay(2000).Wait();

            textx = starttextx;
            texty = texty + 15;

            // Repeats the background mapping so the wipe below uses the current background number;
            // values outside 0 to 15 again keep the previous brush.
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
            // Blanks the screen area. The arrays are not cleared here and still hold the listing.
            formGraphics.FillRectangle(mySolidBrush, 30, 30, 565, 375);

            Task.Delay(3000).Wait();

            textx = starttextx;
            texty = starttexty;
            // 105 px is 7 rows of 15 px, so the boot message sits on the eighth row from the top.
            texty = texty + 105;

            s = "BOOTING GEOS ...";

            textx = starttextx;
            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            // The text is drawn from x = 14 * xspace, while the cells above were stored starting
            // at starttextx.
            textx = 14 * xspace;
            drawPoint4 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint4);              

            // Keeps the boot message up for 5 s before the pictures take over.
            Task.Delay(5000).Wait();

            // The remaining steps only change controls, so the Graphics object and the font are
            // released here.
            formGraphics.Dispose();
            drawFont.Dispose();

            // Invoke runs the delegate on the thread that owns the form and waits for it to
            // finish; BringToFront puts the picture above the other controls.
            this.Invoke((MethodInvoker)delegate
            {
                geos1pictureBox.BringToFront();
                geos1pictureBox.Visible = true;
            });

            // The first picture stays alone for 6 s before the pointer picture is shown on top of
            // it.
            Task.Delay(6000).Wait();

            this.Invoke((MethodInvoker)delegate
            {
                geosmousepictureBox.BringToFront();
                geosmousepictureBox.Visible = true;
            });

            Task.Delay(7000).Wait();

            // The pointer's start place, saved here and put back once the pointer is hidden.
            int initialmousex = 0;
            int initialmousey = 0;
            // Invoke is synchronous, so both captured locals are filled before the movement loop
            // reads them afterwards.
            this.Invoke((MethodInvoker)delegate
           {
               initialmousex = geosmousepictureBox.Location.X;
               initialmousey = geosmousepictureBox.Location.Y;
           });
            // Steps i = 1..16 add up, so the pointer moves 1+2+...+16 = 136 px down in total.
            // Each step is made on the UI thread and each 100 ms wait on this one, so the window
            // repaints between the steps.
            for (var i = 1; i < 17; i++)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // The delegate captures the loop variable i. Because Invoke waits for the
                    // delegate to finish, it reads the current step's value; on step 5, for
                    // example, the pointer moves 5 px.
                    geosmousepictureBox.Location = new Point(geosmousepictureBox.Location.X, geosmousepictureBox.Location.Y + i);
                });
                Task.Delay(100).Wait();
            }

            // An extra 100 ms after the last step before the second picture replaces the first.
            Task.Delay(100).Wait();

            this.Invoke((MethodInvoker)delegate
            {
                geos2pictureBox.BringToFront();
                geos2pictureBox.Visible = true;
                // Hides the first desktop and the pointer once the second picture is in front, and
                // puts the pointer back at its start place for the next run.
                geos1pictureBox.Visible = false;
                geosmousepictureBox.Visible = false;
                geosmousepictureBox.Location = new Point(initialmousex, initialmousey);

            });

            // The second picture stays up for 6 s and is then hidden, which uncovers the form's
            // own drawing again.
            Task.Delay(6000).Wait();

            this.Invoke((MethodInvoker)delegate
            {
                geos2pictureBox.Visible = false;
            });

            // Background number 6 is the value that the mapping above turns into bluecolor; the
            // border and cursor numbers are both set to 14.
            setbackgroundcolor = 6;
            setbordercolor = 14;
            setcursorcolor = 14;
            ClearArray();

            // These fields are zeroed in this scene and in AtariEmu, whereas PrintHelloWorldE sets
            // hindex and vindex to its final cursor position.
            counter = 0;
            pausecursor = 0;
            hindex = 0;
            vindex = 0;

            // Invalidate queues a repaint of the whole form, so the next paint shows the reset
            // state instead of the pictures' leftovers.
            Invalidate();
        }


        /// <summary>
        /// Types a load command at the current cursor position, then repaints the whole form in
        /// blackcolor and ataricolor and prints 25 error lines before resetting the form. Unlike
        /// LoadGeos, it does not clear the screen or reset the cursor before typing.
        /// </summary>
        private void AtariEmu()
        {
            textlist.Clear();
            textlist.Add("LOAD\"ATARIEMU\",8,1");
            Graphics formGraphics = this.CreateGraphics();

            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont = new Font("C64 Pro Mono", fontsize);

            // Idle pause of 2 to 10 cursor updates, 405 ms apart, before typing starts.
            var cursorrnd = rand.Next(2, 11);

            for (var i = 0; i < cursorrnd; i++)
            {
                UpdateCursor();
                Task.Delay(405).Wait();
            }

            // Clears the cell at the cursor so the first keystroke starts on an empty cell.
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            foreach (var curitem in textlist)
            {
                for (var i = 0; i < curitem.Length; i++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    formGraphics.DrawString(curitem.Substring(i, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = curitem.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    var waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }

                // Moves past the typed line, although the position is set back to the top right
                // afterwards.
                textx = starttextx;
                texty = texty + 15;
            }

            textx = starttextx;
            texty = starttexty;

            // The typed command stays on screen for 3 s before the switch.
            Task.Delay(3000).Wait();

            // Fresh arrays filled with spaces and the current background number; backgroundcolor
            // itself is not changed.
            screenarray = new string[40, 25];
            colorarray = new string[40, 25];

            for (var y = 0; y < 25; y++)
            {
                for (var x = 0; x < 40; x++)
                {
                    screenarray[x, y] = " ";
                    colorarray[x, y] = setbackgroundcolor.ToString();
                }
            }

            // The first fill covers 625 by 440 from the origin, border included, in blackcolor;
            // the second paints the inner 565 by 375 area in ataricolor.
            mySolidBrush = new SolidBrush(blackcolor);
            formGraphics.FillRectangle(mySolidBrush, 0, 0, 625, 440);
            mySolidBrush = new SolidBrush(ataricolor);
            formGraphics.FillRectangle(mySolidBrush, 30, 30, 565, 375);

            textx = starttextx;
            texty = starttexty;

            // Draws the error text on 25 successive rows, from starttexty down to starttexty + 360
            // (24 * 15), one per second. These lines are only drawn and never stored in
            // screenarray.
            for (var i = 0; i < 25; i++)
            {
                PointF drawPoint4 = new PointF(textx, texty);
                mySolidBrush = new SolidBrush(backgroundcolor);
                formGraphics.DrawString("BOOT ERROR", drawFont, drawBrush, drawPoint4);

                textx = starttextx;
                texty += 15;
                Task.Delay(1000).Wait();
            }
            formGraphics.Dispose();
            drawFont.Dispose();

            // The error screen stays up for another 6 s before the form is reset and repainted.
            Task.Delay(6000).Wait();

            setbackgroundcolor = 6;
            setbordercolor = 14;
            setcursorcolor = 14;
            ClearArray();

            counter = 0;
            pausecursor = 0;
            hindex = 0;
            vindex = 0;

            Invalidate();
        }



        /// <summary>
        /// Sets a random border number, types one of five misspelled PRINT commands, backs over it
        /// and retypes it correctly, then prints the result and READY. The scene starts wherever
        /// textx and texty already point and leaves the cursor just below its output.
        /// </summary>
        private void PrintHelloWorldE()
        {
            // rand.Next(0, 16) picks a border number from 0 to 15.
            setbordercolor = rand.Next(0, 16);

            textlist.Clear();
            // 0 to 4 picks one misspelling. Each choice, like the correct line, is 19 characters
            // long, which the erase loop below depends on.
            int randomtype = rand.Next(0, 5);
            if (randomtype == 0)
            {
                textlist.Add("PRONT \"HELLO WORLD\"");
            }
            if (randomtype == 1)
            {
                textlist.Add("PTINT \"HELLO WORLD\"");
            }
            if (randomtype == 2)
            {
                textlist.Add("PPINT \"HELLO WORLD\"");
            }
            if (randomtype == 3)
            {
                textlist.Add("PRIMT \"HELLO WORLD\"");
            }
            if (randomtype == 4)
            {
                textlist.Add("PRINR \"HELLO WORLD\"");
            }
            Graphics formGraphics = this.CreateGraphics();

            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont = new Font("C64 Pro Mono", fontsize);

            // Clears the cell at the current cursor so the first typed character starts on an
            // empty cell.
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            // Same typing pattern as in LoadGeos, with no row change at the end, so textx ends 19
            // * 14 = 266 px right of where typing began.
            foreach (var curitem in textlist)
            {
                for (var i = 0; i < curitem.Length; i++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    formGraphics.DrawString(curitem.Substring(i, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = curitem.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    var waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            // Clears the cursor block left after the last typed character before the backspacing
            // starts.
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);

            foreach (var curitem in textlist)
            {
                // 19 steps of 14 px move textx back by 266 px, exactly to where the misspelled
                // line began, so the correct line is typed over the same cells.
                for (var i = 19; i > 0; i--)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    // The block is drawn one cell left of textx, and after textx drops by 14 the
                    // fill at textx - 2 covers that same spot, so the cursor seems to step
                    // backward.
                    formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    formGraphics.DrawString(" ", drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    // Erased cells get a space as their color code, not a number string.
                    colorarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    textx = textx - 14;
                    // Backspacing pauses only 100 to 199 ms per step, faster than typing.
                    var waitms = rand.Next(100, 200);
                    Task.Delay(waitms).Wait();

                    // On the last step the fill is skipped, so the block stays visible at the
                    // start of the line until retyping begins.
                    if (i > 1)
                    {
                        mySolidBrush = new SolidBrush(backgroundcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }

            textlist.Clear();
            // The corrected line is typed from the same starting x the misspelling used.
            textlist.Add("PRINT \"HELLO WORLD\"");
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            foreach (var curitem in textlist)
            {
                for (var i = 0; i < curitem.Length; i++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    formGraphics.DrawString(curitem.Substring(i, 1), drawFont, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = curitem.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    var waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            string s = "HELLO WORLD";
            textx = starttextx;
            // The typed line did not advance the row, so this single step puts the output on the
            // next row.
            texty = texty + 15;
            for (var i = 0; i < s.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            PointF drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString(s, drawFont, drawBrush, drawPoint2);

            textx = starttextx;
            // 30 px is two rows, which leaves one blank row between the output and READY.
            texty = texty + 30;

            // READY. is stored cell by cell with the cursor color before being drawn as one
            // string.
            for (var i = 0; i < "READY.".Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = "READY.".Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }

            textx = starttextx;
            drawPoint2 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            formGraphics.DrawString("READY.", drawFont, drawBrush, drawPoint2);

            // The Graphics object and the font are released once all drawing in this scene is
            // done.
            formGraphics.Dispose();
            drawFont.Dispose();

            textx = starttextx;
            // The cursor ends on the row below READY., at the left edge.
            texty = texty + 15;

            pausecursor = 0;
            counter = 0;
            // hindex and vindex take the pixel position where the cursor ended instead of being
            // zeroed as in the other two scenes.
            hindex = textx;
            vindex = texty;
        }


    }
}
