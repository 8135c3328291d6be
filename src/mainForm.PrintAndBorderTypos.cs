/*
 * Animates typing a BASIC command with a typing mistake onto the form, backspacing over the wrong
 * part, typing the correction, then showing the result and a READY. prompt. Each of the four
 * methods picks one of five mistyped lines at random and types it one character at a time from the
 * current textx and texty pixel position. Every drawn or erased character is also written into
 * screenarray and colorarray, so those grids match what is on screen. The methods draw directly
 * through CreateGraphics and block between keystrokes with Task.Delay(...).Wait(), so each returns
 * only after its whole animation has played. Each one ends with the cursor at starttextx on a
 * fresh line, pausecursor and counter set to 0, and hindex and vindex copied from the cursor.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Commodore64 {
    public partial class mainForm : Form {

        /// <summary>
        /// Types a PRINT line with HELLO misspelt, backspaces to the opening quote, retypes "HELLO
        /// WORLD" with its quotes, then writes the HELLO WORLD output line and READY. below it.
        /// </summary>
        private void PrintHelloWorldE1()
        {
            setbordercolor = rand.Next(0, 16);

            textlist.Clear();
            // Next(0, 5) returns 0 to 4, so exactly one of the five ifs adds a line. Each line
            // misspells HELLO, keeps WORLD right, and is 19 characters long.
            int randomtype = rand.Next(0, 5);
            if (randomtype == 0) { textlist.Add("PRINT \"HELOO WORLD\""); }
            if (randomtype == 1) { textlist.Add("PRINT \"HRLLO WORLD\""); }
            if (randomtype == 2) { textlist.Add("PRINT \"GELLO WORLD\""); }
            if (randomtype == 3) { textlist.Add("PRINT \"HALLP WORLD\""); }
            if (randomtype == 4) { textlist.Add("PRINT \"HEMLO WORLD\""); }

            // These Graphics paint straight onto the window, outside any Paint event. They and
            // drawFont are disposed at the end of the method; the brush fields are replaced but
            // not disposed here.
            System.Drawing.Graphics formGraphics = this.CreateGraphics();
            drawString = "";
            drawBrush = new System.Drawing.SolidBrush(cursorcolor);
            System.Drawing.Font drawFont = new System.Drawing.Font("C64 Pro Mono", fontsize);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            // Clears the cell under the cursor before the first character goes down. The +2 offset
            // matches the one used by every cursor fill in the typing loop.
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            // Each character follows the same steps: draw the cursor block one cell ahead, draw
            // the glyph at textx, record it in the grids, move 14 pixels right, wait, then clear
            // the cursor block.
            for (int i = 0; i < textlist.Count; i++)
            {
                string textstring = textlist[i];
                for (int j = 0; j < textstring.Length; j++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    // Draws the cursor block one cell to the right of the character about to be
                    // drawn. After textx moves on by 14, the fill after the wait clears the same
                    // spot at textx + 2.
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(textstring.Substring(j, 1), drawFont, drawBrush, point1);

                    // A pixel position becomes a grid index by integer division by xspace or
                    // yspace, minus 2. The same conversion is used in every grid write in these
                    // methods, so all four stay aligned with one another.
                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(j, 1);
                    // The cell's colour is stored as the text of setcursorcolor. The backspace
                    // loops store " " here instead.
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();

                    textx = textx + 14;

                    // Each keystroke waits 200 to 899 ms. With 19 characters the typing alone
                    // averages about 19 × 550 ≈ 10 seconds, and Wait blocks the calling thread for
                    // all of it.
                    int waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            // Clears around the cursor before the backspace loop starts, since the typing loop has
            // already cleared its own last cursor block.
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                // The 19-character typo line is erased back by 13 cells. That keeps PRINT and its
                // trailing space (6 cells), which is where the 13-character "HELLO WORLD" is
                // retyped.
                for (int j = 13; j > 0; j--)
                {
                    // On the final step (j == 1) no cursor block is drawn or cleared, so none is
                    // left over the cell where retyping begins.
                    if (j > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    }

                    PointF point1 = new PointF(textx, texty);
                    // A space draws no pixels. The visible erasing comes from the background
                    // fills, and this step mainly matters for the grid writes below.
                    formGraphics.DrawString(" ", drawFont, drawBrush, point1);

                    // Each step blanks the grid cell at the cursor before moving left. Counting
                    // from where the line began, the first step blanks cell 19, just past the
                    // line, and the 13th blanks cell 7. textx is then left on cell 6, which still
                    // holds the opening quote.
                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = " ";

                    textx = textx - 14;

                    // Backspacing is faster than typing, at 100 to 199 ms a step.
                    int waitms = this.rand.Next(100, 200);
                    Task.Delay(waitms).Wait();

                    if (j > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }
            this.textlist.Clear();
            // The correction starts with the quote because the erase stopped on cell 6. Its 13
            // characters fill cells 6 to 18 and replace the quote that was left there.
            textlist.Add("\"HELLO WORLD\"");
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string textstring = textlist[i];
                for (int j = 0; j < textstring.Length; j++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(textstring.Substring(j, 1), drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(j, 1);
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();

                    textx = textx + 14;

                    int waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            // The program's output line. Its grid cells are filled one character at a time, but it
            // is drawn with a single DrawString, so it appears all at once instead of being typed.
            string someText = "HELLO WORLD";
            textx = starttextx;
            // The output line sits 15 pixels below the typed command and starts at the left
            // margin.
            texty = texty + 15;

            for (int i = 0; i < someText.Length; i++)
            {
                this.screenarray[textx / xspace - 2, texty / yspace - 2] = someText.Substring(i, 1);
                this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();
                textx = textx + 14;
            }
            textx = starttextx;
            // textx was moved across the line by the grid loop, so it goes back to starttextx
            // before the whole string is drawn.
            PointF point2 = new PointF(textx, texty);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.DrawString(someText, drawFont, drawBrush, point2);
            textx = starttextx;
            // READY. goes 30 pixels below the output line, twice the 15-pixel step used between
            // other lines here.
            texty = texty + 30;
            // As with the output line, the grid is filled character by character while the screen
            // gets one DrawString.
            for (int i = 0; i < "READY.".Length; i++)
            {
                this.screenarray[textx / xspace - 2, texty / yspace - 2] = "READY.".Substring(i, 1);
                this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();
                textx = textx + 14;
            }
            textx = starttextx;
            point2 = new PointF(textx, texty);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.DrawString("READY.", drawFont, drawBrush, point2);
            formGraphics.Dispose();
            drawFont.Dispose();
            // The cursor ends at the left margin, 15 pixels below READY., ready for the next typed
            // line.
            textx = starttextx;
            texty = texty + 15;
            // pausecursor and counter go back to 0 before control returns.
            pausecursor = 0;
            counter = 0;
            // Keeps the cursor's pixel position for code that reads hindex and vindex.
            hindex = textx;
            vindex = texty;
        }

        /// <summary>
        /// Same sequence as PrintHelloWorldE1, but the mistake is in WORLD, so only that word and
        /// its closing quote are erased and retyped.
        /// </summary>
        private void PrintHelloWorldE2()
        {
            setbordercolor = rand.Next(0, 16);

            textlist.Clear();
            // Each of the five lines misspells WORLD and keeps HELLO right, including MORLD and
            // NORLD, where the first letter is wrong. Every line is 19 characters long.
            int randomtype = rand.Next(0, 5);
            if (randomtype == 0) { textlist.Add("PRINT \"HELLO WIRLD\""); }
            if (randomtype == 1) { textlist.Add("PRINT \"HELLO WOPLD\""); }
            if (randomtype == 2) { textlist.Add("PRINT \"HELLO WORKD\""); }
            if (randomtype == 3) { textlist.Add("PRINT \"HELLO MORLD\""); }
            if (randomtype == 4) { textlist.Add("PRINT \"HELLO NORLD\""); }

            System.Drawing.Graphics formGraphics = this.CreateGraphics();
            drawString = "";
            drawBrush = new System.Drawing.SolidBrush(cursorcolor);
            System.Drawing.Font drawFont = new System.Drawing.Font("C64 Pro Mono", fontsize);
            myPen = new System.Drawing.Pen(cursorcolor);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            for (int i = 0; i < textlist.Count; i++)
            {
                string textstring = textlist[i];
                for (int j = 0; j < textstring.Length; j++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(textstring.Substring(j, 1), drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(j, 1);
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();

                    textx = textx + 14;

                    int waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            myPen = new System.Drawing.Pen(cursorcolor);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                // Six backspace steps. Counting from where the line began, they blank grid cells
                // 19 to 14 and leave textx on cell 13, the W of WORLD, which still holds the first
                // letter of the misspelt word.
                for (int j = 6; j > 0; j--)
                {
                    if (j > 1)
                    {
                        // As in the first method, the last step draws no cursor, so none is left
                        // where "WORLD\"" begins.
                        mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    }

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(" ", drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = " ";

                    textx = textx - 14;

                    int waitms = this.rand.Next(100, 200);
                    Task.Delay(waitms).Wait();

                    if (j > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }
            this.textlist.Clear();
            // These 6 characters fill cells 13 to 18, replacing the whole misspelt word and its
            // closing quote.
            textlist.Add("WORLD\"");
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string textstring = textlist[i];
                for (int j = 0; j < textstring.Length; j++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(textstring.Substring(j, 1), drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(j, 1);
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();

                    textx = textx + 14;

                    int waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            // The output and READY. lines are built exactly as in PrintHelloWorldE1, so both
            // methods leave the cursor and the grids in the same layout.
            string someText = "HELLO WORLD";
            textx = starttextx;
            texty = texty + 15;

            for (int i = 0; i < someText.Length; i++)
            {
                this.screenarray[textx / xspace - 2, texty / yspace - 2] = someText.Substring(i, 1);
                this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();
                textx = textx + 14;
            }
            textx = starttextx;
            PointF point2 = new PointF(textx, texty);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.DrawString(someText, drawFont, drawBrush, point2);
            textx = starttextx;
            texty = texty + 30;
            for (int i = 0; i < "READY.".Length; i++)
            {
                this.screenarray[textx / xspace - 2, texty / yspace - 2] = "READY.".Substring(i, 1);
                this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();
                textx = textx + 14;
            }
            textx = starttextx;
            point2 = new PointF(textx, texty);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.DrawString("READY.", drawFont, drawBrush, point2);
            formGraphics.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
        }

        /// <summary>
        /// Types a POKE line whose address is mistyped, erases everything after "POKE ", retypes
        /// "53280," plus the same colour number, then writes READY. and asks for a repaint.
        /// </summary>
        private void ChangeBorderColor1()
        {
            // Next(0, 16) gives a colour number from 0 to 15. A value of 10 to 15 takes two
            // digits, which makes the line one cell longer.
            setbordercolor = rand.Next(0, 16);

            textlist.Clear();
            // Each of the five addresses differs from 53280 in one digit. The number after the
            // comma is the setbordercolor value chosen above, so the typo line and the correction
            // end the same way.
            int randomtype = rand.Next(0, 5);
            if (randomtype == 0) { textlist.Add("POKE 43280," + setbordercolor.ToString()); }
            if (randomtype == 1) { textlist.Add("POKE 52280," + setbordercolor.ToString()); }
            if (randomtype == 2) { textlist.Add("POKE 53380," + setbordercolor.ToString()); }
            if (randomtype == 3) { textlist.Add("POKE 53270," + setbordercolor.ToString()); }
            if (randomtype == 4) { textlist.Add("POKE 53289," + setbordercolor.ToString()); }

            // Unlike ChangeBorderColor2, textx is not reset here, so the command starts wherever
            // the cursor already is.
            System.Drawing.Graphics formGraphics = this.CreateGraphics();
            drawString = "";
            drawBrush = new System.Drawing.SolidBrush(cursorcolor);
            System.Drawing.Font drawFont = new System.Drawing.Font("C64 Pro Mono", fontsize);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            for (int i = 0; i < textlist.Count; i++)
            {
                string textstring = textlist[i];
                for (int j = 0; j < textstring.Length; j++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(textstring.Substring(j, 1), drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(j, 1);
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();

                    textx = textx + 14;

                    int waitms = this.rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                // Erases all but "POKE " (5 cells), so the retyped "53280,N" follows the space
                // whether the colour number has one digit or two.
                for (int j = textlist[0].Length - 5; j > 0; j--)
                {
                    // This erase loop has no j > 1 check, so the cursor block is drawn and cleared
                    // on every step, including the last.
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(" ", drawFont, drawBrush, point1);

                    // For "POKE 43280,7" (12 characters) the loop runs 7 times. It blanks cells 12
                    // down to 6 and leaves textx on cell 5, the first digit of the address. With a
                    // two-digit colour such as 12 the line is 13 long, and 8 steps still end on
                    // cell 5.
                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = " ";

                    textx = textx - 14;

                    int waitms = rand.Next(100, 200);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                }
            }
            this.textlist.Clear();
            // The corrected address and colour are typed from cell 5, so "POKE " stays in place
            // and the grid holds the full, right command.
            textlist.Add("53280," + setbordercolor.ToString());
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string textstring = textlist[i];
                for (int j = 0; j < textstring.Length; j++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(textstring.Substring(j, 1), drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(j, 1);
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();

                    textx = textx + 14;

                    int waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            // A POKE prints nothing, so there is no output line. READY. goes straight 30 pixels
            // below the command.
            textx = starttextx;
            texty = texty + 30;
            for (int i = 0; i < "READY.".Length; i++)
            {
                this.screenarray[textx / xspace - 2, texty / yspace - 2] = "READY.".Substring(i, 1);
                this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();
                textx = textx + 14;
            }
            textx = starttextx;
            PointF point2 = new PointF(textx, texty);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.DrawString("READY.", drawFont, drawBrush, point2);
            formGraphics.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
            // Queues a repaint of the whole form once the direct drawing is finished.
            Invalidate();
        }

        /// <summary>
        /// Types a POKE line whose keyword is misspelt, backspaces over the whole line, retypes
        /// "POKE 53280," plus the same colour number, then writes READY. and asks for a repaint.
        /// </summary>
        private void ChangeBorderColor2()
        {
            setbordercolor = rand.Next(0, 16);

            this.textlist.Clear();
            // Each keyword is POKE with one letter changed: PIKE, OOKE, POLE, POKR and PPKE. The
            // address is right in all five.
            int randomtype = rand.Next(0, 5);
            if (randomtype == 0) { textlist.Add("PIKE 53280," + setbordercolor.ToString()); }
            if (randomtype == 1) { textlist.Add("OOKE 53280," + setbordercolor.ToString()); }
            if (randomtype == 2) { textlist.Add("POLE 53280," + setbordercolor.ToString()); }
            if (randomtype == 3) { textlist.Add("POKR 53280," + setbordercolor.ToString()); }
            if (randomtype == 4) { textlist.Add("PPKE 53280," + setbordercolor.ToString()); }

            // The typo line always starts at the left margin, so the full backspace below
            // returns exactly to starttextx.
            textx = starttextx;

            System.Drawing.Graphics formGraphics = this.CreateGraphics();
            drawString = "";
            drawBrush = new System.Drawing.SolidBrush(cursorcolor);
            System.Drawing.Font drawFont = new System.Drawing.Font("C64 Pro Mono", fontsize);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            for (int i = 0; i < textlist.Count; i++)
            {
                string textstring = textlist[i];
                for (int j = 0; j < textstring.Length; j++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(textstring.Substring(j, 1), drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(j, 1);
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();

                    textx = textx + 14;

                    int waitms = this.rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                // The loop runs once per character, so the cursor comes back exactly to
                // starttextx. For "PIKE 53280,7" it blanks grid cells 12 down to 1, and cell 0 is
                // overwritten when the corrected line is typed.
                for (int j = textlist[0].Length; j > 0; j--)
                {
                    // The last step draws no cursor block, matching the Hello World erase loops.
                    if (j > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    }
                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(" ", drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = " ";

                    textx = textx - 14;

                    int waitms = rand.Next(100, 200);
                    Task.Delay(waitms).Wait();

                    if (j > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }
            this.textlist.Clear();
            // The whole corrected command is retyped from the left margin, with the same
            // setbordercolor value as the typo line.
            textlist.Add("POKE 53280," + setbordercolor.ToString());
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int i = 0; i < textlist.Count; i++)
            {
                string textstring = textlist[i];
                for (int j = 0; j < textstring.Length; j++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    PointF point1 = new PointF(textx, texty);
                    formGraphics.DrawString(textstring.Substring(j, 1), drawFont, drawBrush, point1);

                    this.screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(j, 1);
                    this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();

                    textx = textx + 14;

                    int waitms = rand.Next(200, 900);
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            // As in ChangeBorderColor1, READY. follows 30 pixels below the command, with no output
            // line between them.
            textx = starttextx;
            texty = texty + 30;
            for (int i = 0; i < "READY.".Length; i++)
            {
                this.screenarray[textx / xspace - 2, texty / yspace - 2] = "READY.".Substring(i, 1);
                this.colorarray[textx / xspace - 2, texty / yspace - 2] = this.setcursorcolor.ToString();
                textx = textx + 14;
            }
            textx = starttextx;
            PointF point2 = new PointF(textx, texty);
            mySolidBrush = new System.Drawing.SolidBrush(backgroundcolor);
            formGraphics.DrawString("READY.", drawFont, drawBrush, point2);
            formGraphics.Dispose();
            drawFont.Dispose();
            // Leaves the cursor at starttextx, 15 pixels below READY., and resets the same state
            // as the other three methods.
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
            // Requests a full repaint of the form after the animation, as ChangeBorderColor1 does.
            this.Invalidate();
        }
    }
}
