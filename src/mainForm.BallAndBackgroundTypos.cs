/*
 * Plays out a scripted typing sequence on the form in the style of a Commodore 64 screen. Each
 * method first types, one character at a time, a randomly chosen altered version of a command. It
 * then deletes some or all of it, retypes the correct text and finishes with a "READY." line.
 * Every typed or erased character is painted with a Graphics object from CreateGraphics and also
 * recorded in screenarray and colorarray. textx and texty serve as the moving cursor position. The
 * sequence blocks the calling thread with random delays so it plays in real time, then resets
 * textx, texty, hindex, vindex, pausecursor and counter for the next input line.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Commodore64
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Types one of five altered versions of "POKE 1024,81" starting at the current
        /// textx/texty, deletes the whole line backwards, types the correct command, then draws the
        /// ball character and "READY." below it.
        /// </summary>
        private void DrawBall2()
        {

            textlist.Clear();

            // Next(0, 5) returns 0 to 4, so exactly one of the five branches runs and textlist
            // ends up holding a single line.
            int what = rand.Next(0, 5);

            if (what == 0)
            {
                textlist.Add("PPKE 1024,81");
            }

            if (what == 1)
            {
                textlist.Add("LOKE 1024,81");
            }

            if (what == 2)
            {
                textlist.Add("POJE 1024,81");
            }

            if (what == 3)
            {
                textlist.Add("POKW 1024,81");
            }

            if (what == 4)
            {
                textlist.Add("PIKR 1024,81");
            }

            // Drawing goes straight onto the form through this Graphics object rather than through
            // a Paint handler; it and drawFont are disposed near the end of the method.
            System.Drawing.Graphics formGraphics = this.CreateGraphics();

            drawString = "";

            // All characters and the cursor-coloured blocks use the cursor colour; background
            // fills use backgroundcolor.
            drawBrush = new System.Drawing.SolidBrush(this.cursorcolor);

            System.Drawing.Font drawFont = new System.Drawing.Font("C64 Pro Mono", fontsize);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            // Clears the area at textx + 2 before the first character is typed there.
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            

            // Typing loop: for each character it shows a cursor block one cell ahead, draws the
            // glyph, records it in the arrays, advances by one 14-unit cell and pauses, then wipes
            // the cursor block.
            for (int ii=0; ii < textlist.Count; ii++)
            {
                string s = textlist[ii];
                for (int i = 0; i < s.Length; i++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    // The cursor block sits 14 units to the right of the glyph about to be drawn,
                    // i.e. in the next cell.
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(s.Substring(i, 1), drawFont, drawBrush, drawPoint);

                    // Converts pixel position to array cell with integer division minus 2. For
                    // example, textx equal to 3 * xspace gives column 1. A textx or texty below 2
                    // * xspace or 2 * yspace would give a negative index and throw.
                    screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();

                    textx += 14;

                    // Random.Next's upper bound is exclusive, so each keystroke waits 200 to 899
                    // ms.
                    int waitms = rand.Next(200, 900);

                    // Wait blocks the calling thread for the whole delay, which is what paces the
                    // typing; nothing else runs on that thread meanwhile.
                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    // After textx moved on by 14, textx + 2 equals the old textx + 16, so this
                    // fill erases exactly the cursor block drawn at the start of the iteration.
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
            // textx now points one cell past the last character; this fill removes anything left
            // at that position before the backspace loop starts.
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);

            for (int ii=0; ii < textlist.Count; ii++)
            {
                // Runs once per character of the altered line, which is 12 characters for every
                // one of the five choices. textx therefore walks back 12 cells to where the line
                // began.
                for (int i = textlist[0].Length; i > 0; i--)
                {

                    // On the last step (i == 1) no cursor block is drawn to the left, because that
                    // would fall before the start of the line.
                    if (i > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    }

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    // Drawing a space paints no pixels. The old glyph disappears because of the
                    // background fill after textx steps back, not because of this call.
                    formGraphics.DrawString(" ", drawFont, drawBrush, drawPoint);

                    // The arrays are blanked at the current textx before it is decremented.
                    screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    colorarray[textx / xspace - 2, texty / yspace - 2] = " ";


                    textx -= 14;

                    // Deleting waits 100 to 199 ms per step, so it runs faster than typing.
                    int waitms = rand.Next(100, 200);

                    Task.Delay(waitms).Wait();

                    if (i > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }

            // The correct command replaces the altered one and is typed from the cell the
            // backspace loop stopped at.
            textlist.Clear();

            textlist.Add("POKE 1024,81");

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
            // Clears the cell at textx + 2 again so the first retyped character starts on
            // background.
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            for (int ii=0; ii < textlist.Count;ii++)
            {
                string s = textlist[ii];
                for (int i = 0; i < s.Length; i++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(s.Substring(i, 1), drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();

                    textx += 14;

                    int waitms = rand.Next(200, 900);

                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            // The ball is always drawn at y = 30 and stored in cell [0, 0], whatever row the
            // command was typed on.
            textx = starttextx;

            string myBall = ball.ToString();

            screenarray[0, 0] = myBall;
            colorarray[0, 0] = setcursorcolor.ToString();

            System.Drawing.PointF drawPoint2 = new System.Drawing.PointF(textx, 30);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.DrawString(myBall, drawFont, drawBrush, drawPoint2);


            textx = starttextx;
            // "READY." goes 30 units below the command row. Its characters are written into the
            // arrays first, with no delay, and then the whole word is drawn in one DrawString
            // call.
            texty += 30;

            for (int i = 0; i < ("READY.").Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx += 14;
            }

            textx = starttextx;

            System.Drawing.PointF drawPoint3 = new System.Drawing.PointF(textx, texty);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.DrawString("READY.", drawFont, drawBrush, drawPoint3);

            // Graphics and font are released here; the SolidBrush objects created along the way
            // are not disposed in this method.
            formGraphics.Dispose();
            drawFont.Dispose();

            textx = starttextx;
            texty += 15;
            pausecursor = 0;

            counter = 0;

            hindex = textx;
            vindex = texty;

        }


        /// <summary>
        /// Same sequence as DrawBall2, but the altered versions differ only in the address digits.
        /// So only the part after "POKE " is deleted and retyped.
        /// </summary>
        private void DrawBall3()
        {

            textlist.Clear();

            // One of five choices, each 12 characters long, matching the length of the correct
            // command.
            int what = rand.Next(0, 5);

            if (what == 0)
            {
                textlist.Add("POKE 1924,81");
            }

            if (what == 1)
            {
                textlist.Add("POKE 2024,81");
            }

            if (what == 2)
            {
                textlist.Add("POKE 1014,81");
            }

            if (what == 3)
            {
                textlist.Add("POKE `024,81");
            }

            if (what == 4)
            {
                textlist.Add("POKE 1934,81");
            }

            System.Drawing.Graphics formGraphics = this.CreateGraphics();

            drawString = "";

            drawBrush = new System.Drawing.SolidBrush(this.cursorcolor);

            System.Drawing.Font drawFont = new System.Drawing.Font("C64 Pro Mono", fontsize);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);


            for (int ii = 0; ii < textlist.Count; ii++)
            {
                string s = textlist[ii];
                for (int i = 0; i < s.Length; i++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(s.Substring(i, 1), drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();

                    textx += 14;

                    int waitms = rand.Next(200, 900);

                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);

            for (int ii = 0; ii < textlist.Count; ii++)
            {
                // Fixed at 7 steps: from the 12-character line it deletes "1924,81" (or whichever
                // variant), leaving "POKE " (5 characters) on screen. The 7-character "1024,81"
                // typed next completes the command.
                for (int i = 7; i > 0; i--)
                {

                    if (i > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    }

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(" ", drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    colorarray[textx / xspace - 2, texty / yspace - 2] = " ";


                    textx -= 14;

                    int waitms = rand.Next(100, 200);

                    Task.Delay(waitms).Wait();

                    if (i > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }

            textlist.Clear();

            // Only the tail is retyped; it starts at the cell where the 7-step deletion stopped.
            textlist.Add("1024,81");

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            for (int ii = 0; ii < textlist.Count; ii++)
            {
                string s = textlist[ii];
                for (int i = 0; i < s.Length; i++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(s.Substring(i, 1), drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();

                    textx += 14;

                    int waitms = rand.Next(200, 900);

                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            textx = starttextx;

            // Ball placement and the "READY." line follow the same fixed offsets as DrawBall2.
            string myBall = ball.ToString();

            screenarray[0, 0] = myBall;
            colorarray[0, 0] = setcursorcolor.ToString();

            System.Drawing.PointF drawPoint2 = new System.Drawing.PointF(textx, 30);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.DrawString(myBall, drawFont, drawBrush, drawPoint2);


            textx = starttextx;
            texty += 30;

            for (int i = 0; i < ("READY.").Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx += 14;
            }

            textx = starttextx;

            System.Drawing.PointF drawPoint3 = new System.Drawing.PointF(textx, texty);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.DrawString("READY.", drawFont, drawBrush, drawPoint3);

            formGraphics.Dispose();
            drawFont.Dispose();

            // Resets the cursor state exactly as DrawBall2 does, so callers see the same end state
            // from either method.
            textx = starttextx;
            texty += 15;
            pausecursor = 0;

            counter = 0;

            hindex = textx;
            vindex = texty;

        }

        /// <summary>
        /// Same sequence again, with the altered versions differing only after the address. Three
        /// characters are deleted and ",81" is retyped.
        /// </summary>
        private void DrawBall4()
        {

            textlist.Clear();

            // Each of the five variants is 12 characters, so the later 3-step deletion always
            // stops right after "POKE 1024".
            int what = rand.Next(0,5);

            if (what == 0)
            {
                textlist.Add("POKE 1024.81");
            }

            if (what == 1)
            {
                textlist.Add("POKE 1024,71");
            }

            if (what == 2)
            {
                textlist.Add("POKE 1024,8-");
            }

            if (what == 3)
            {
                textlist.Add("POKE 1024,18");
            }

            if (what == 4)
            {
                textlist.Add("POKE 1024,91");
            }

            System.Drawing.Graphics formGraphics = this.CreateGraphics();

            drawString = "";

            drawBrush = new System.Drawing.SolidBrush(this.cursorcolor);

            System.Drawing.Font drawFont = new System.Drawing.Font("C64 Pro Mono", fontsize);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);


            for (int ii = 0; ii < textlist.Count; ii++)
            {
                string s = textlist[ii];
                for (int i = 0; i < s.Length; i++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(s.Substring(i, 1), drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();

                    textx += 14;

                    int waitms = rand.Next(200, 900);

                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);

            for (int ii = 0; ii < textlist.Count; ii++)
            {
                // Fixed at 3 steps: 12 characters minus 3 leaves "POKE 1024" (9 characters), and
                // ",81" restores the full 12.
                for (int i = 3; i > 0; i--)
                {

                    if (i > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);
                    }

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(" ", drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    colorarray[textx / xspace - 2, texty / yspace - 2] = " ";


                    textx -= 14;

                    int waitms = rand.Next(100, 200);

                    Task.Delay(waitms).Wait();

                    if (i > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }

            textlist.Clear();

            // The retyped tail starts at the cell left by the 3-step deletion.
            textlist.Add(",81");

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            for (int ii = 0; ii < textlist.Count; ii++)
            {
                string s = textlist[ii];
                for (int i = 0; i < s.Length; i++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(s.Substring(i, 1), drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();

                    textx += 14;

                    int waitms = rand.Next(200, 900);

                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            textx = starttextx;

            // From here on the ball and "READY." handling repeat DrawBall2's fixed positions.
            string myBall = ball.ToString();

            screenarray[0, 0] = myBall;
            colorarray[0, 0] = setcursorcolor.ToString();

            System.Drawing.PointF drawPoint2 = new System.Drawing.PointF(textx, 30);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.DrawString(myBall, drawFont, drawBrush, drawPoint2);


            textx = starttextx;
            texty += 30;

            for (int i = 0; i < ("READY.").Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx += 14;
            }

            textx = starttextx;

            System.Drawing.PointF drawPoint3 = new System.Drawing.PointF(textx, texty);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.DrawString("READY.", drawFont, drawBrush, drawPoint3);

            formGraphics.Dispose();
            drawFont.Dispose();

            // Final cursor and counter reset, identical to the other two ball methods.
            textx = starttextx;
            texty += 15;
            pausecursor = 0;

            counter = 0;

            hindex = textx;
            vindex = texty;

        }

        /// <summary>
        /// Picks a new background colour number, types an altered command containing it, deletes
        /// the whole line, types the corrected command and "READY.", then requests a repaint. No
        /// ball is drawn here.
        /// </summary>
        private void ChangeBackgroundColor2()
        {

            int savebgcolor = setbackgroundcolor;
            // Keeps drawing until the number differs from the previous one, so the value always
            // changes. Next(0, 16) gives 0 to 15.
            while (savebgcolor == setbackgroundcolor)
            {
                setbackgroundcolor = rand.Next(0, 16);
            }

            // The new number is used in both the altered and the corrected command, so they differ
            // only in the letters or address digits.
            textlist.Clear();

            // One of five altered commands. Its length depends on the number of digits: value 5
            // gives "PIKE 53281,5" (12 characters) and value 12 gives 13 characters.
            int whichone = rand.Next(0, 5);
            if (whichone == 0)
            {
                textlist.Add("PIKE 53281," + setbackgroundcolor.ToString());
            }
            if (whichone == 1)
            {
                textlist.Add("POKR 53281," + setbackgroundcolor.ToString());
            }
            if (whichone == 2)
            {
                textlist.Add("POLE 53282," + setbackgroundcolor.ToString());
            }
            if (whichone == 3)
            {
                textlist.Add("POKE 53271," + setbackgroundcolor.ToString());
            }
            if (whichone == 4)
            {
                textlist.Add("OOKE 53281," + setbackgroundcolor.ToString());
            }

            System.Drawing.Graphics formGraphics = this.CreateGraphics();

            drawString = "";

            drawBrush = new System.Drawing.SolidBrush(this.cursorcolor);

            System.Drawing.Font drawFont = new System.Drawing.Font("C64 Pro Mono", fontsize);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            // Same typing loop as the ball methods: cursor ahead, glyph, array update, advance,
            // random pause, cursor wiped.
            for (int ii=0; ii < textlist.Count; ii++)
            {
                string s = textlist[ii];

                for (int i = 0; i < s.Length; i++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(s.Substring(i, 1), drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();

                    textx += 14;

                    int waitms = rand.Next(200, 900);

                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);

            for(int ii=0; ii < textlist.Count; ii++)
            {
                // Uses the actual length of the altered line, so the whole command is deleted
                // whether the colour number has one digit or two.
                for (int i = textlist[0].Length; i > 0; i--)
                {
                    // Unlike the ball methods, this loop draws the cursor block on every step,
                    // including the last.
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx - 2 - 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(" ", drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = " ";
                    colorarray[textx / xspace - 2, texty / yspace - 2] = " ";

                    

                    textx -= 14;

                    int waitms = rand.Next(100, 200);

                    Task.Delay(waitms).Wait();

                    // The background fill is still skipped on the final step, as in the other
                    // methods.
                    if (i > 1)
                    {
                        mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                        formGraphics.FillRectangle(mySolidBrush, textx - 2, texty, x2, y2);
                    }
                }
            }


            textlist.Clear();

            // The corrected command carries the same colour number that was chosen at the start.
            textlist.Add("POKE 53281," + setbackgroundcolor.ToString());

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
            formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);

            for(int ii=0; ii < textlist.Count; ii++)
            {
                string s = textlist[ii];
                for (int i = 0; i < s.Length; i++)
                {
                    mySolidBrush = new System.Drawing.SolidBrush(this.cursorcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);

                    System.Drawing.PointF drawPoint = new System.Drawing.PointF(textx, texty);

                    formGraphics.DrawString(s.Substring(i, 1), drawFont, drawBrush, drawPoint);

                    screenarray[textx / xspace - 2, texty / yspace - 2] = s.Substring(i, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();

                    textx += 14;

                    int waitms = rand.Next(200, 900);

                    Task.Delay(waitms).Wait();

                    mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);
                    formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            // No ball here; "READY." goes directly 30 units below the command row.
            textx = starttextx;
            texty += 30;

            for (int i = 0; i < ("READY.").Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(i, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx += 14;
            }

            textx = starttextx;

            System.Drawing.PointF drawPoint3 = new System.Drawing.PointF(textx, texty);

            mySolidBrush = new System.Drawing.SolidBrush(this.backgroundcolor);

            // The word is drawn in the cursor colour at the start of its row, after its characters
            // were stored in the arrays.
            formGraphics.DrawString("READY.", drawFont, drawBrush, drawPoint3);

            formGraphics.Dispose();
            drawFont.Dispose();

            // The cursor ends 15 units below "READY." at the left edge, like the ball methods.
            textx = starttextx;
            texty += 15;
            // Invalidate requests a repaint of the whole form. It is called again at the end of
            // the method after the cursor state is reset.
            this.Invalidate();
            pausecursor = 0;
            counter = 0;

            hindex = textx;
            vindex = texty;

            this.Invalidate();
        }

    }

}
