/*
 * Plays a scripted, timed screen sequence on the form by drawing straight onto its surface and
 * keeping a 40-by-25 text grid (screenarray and colorarray) in step with what is drawn. Pixel
 * position lives in textx and texty, and each cell index is derived from them. The sequence types
 * commands one letter at a time with random pauses, answers a prompt, and resets the grid and
 * palette indexes. It then repaints the border and text area and redraws or writes fresh screens.
 * Blink waits call UpdateCursor with fixed 405 ms sleeps on the calling thread, and
 * Application.DoEvents lets pending window messages run in between. At the end it restores three
 * palette indexes, zeroes several counters and calls Invalidate so the form repaints itself.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Commodore64
{
    public partial class mainForm : Form
    {
        private void C128()
        {
            // textlist is emptied so that the typing loop below sees exactly one command; anything
            // left by a caller would be typed too.
            textlist.Clear();
            textlist.Add("GO128");

            // Drawing through a Graphics from CreateGraphics goes straight to the window and is
            // not kept by the form, so a later repaint replaces it.
            Graphics g = CreateGraphics();
            drawString = "";
            // drawBrush starts with the cursor color that was active before this call, so the
            // first typed command is drawn in that color.
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont = new Font("C64 Pro Mono", fontsize); // Commodore 64 font
            // Only the column is reset; texty keeps whatever row the caller left. That row, and
            // the one below it used for the prompt, must map to rows inside screenarray or the
            // array writes throw.
            textx = textxabs;

            mySolidBrush = new SolidBrush(backgroundcolor);
            // Clears the cell at the start of the current row before typing, using cspacer as the
            // offset.
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);

            for (int x = 0; x < textlist.Count; x++)
            {
                string t = textlist[x];
                for (int s = 0; s < t.Length; s++)
                {
                    // The block is painted one cell to the right of the letter, at textx + xspace
                    // + 7. It stays visible during the pause and is erased after it, so at most
                    // one typed-cursor block is on screen at a time.
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + xspace + 7, texty, x2, y2);
                    Point dp = new Point(textx, texty);
                    g.DrawString(t.Substring(s, 1), drawFont, drawBrush, dp);
                    // Grid cell from pixel position: column = (textx - textxabs) / xspace and row
                    // = (texty - textyabs) / yspace. For example, with xspace 14, a textx 42 past
                    // the margin gives column 3. The result must stay within 0..39 and 0..24, or
                    // the array index throws.
                    screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = t.Substring(s, 1);
                    colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                    textx += xspace;
                    // Each letter waits a random 200 to 900 ms, which makes the typing speed
                    // uneven.
                    int delayTime = rand.Next(200, 900);
                    Thread.Sleep(delayTime);
                    // Lets queued window messages, including paint and input, run during the long
                    // blocking sleeps of this method.
                    Application.DoEvents();
                    // textx has already moved one cell, so textx + 7 here is the same rectangle as
                    // textx + xspace + 7 before the step; this erases the block drawn above.
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 7, texty, x2, y2);
                }
            }
            // The prompt goes one row below the typed command and starts at the left margin.
            string somestring = "ARE YOU SURE?";
            textx = textxabs;
            texty = texty + yspace;
            // Letters are written to the grid and drawn in one pass without pauses, so the prompt
            // appears all at once.
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            // Between 2 and 10 blink rounds of 405 ms each. For example, 4 rounds hold the screen
            // for about 1.6 seconds.
            int cursorrnd = rand.Next(2, 11);
            for (int x = 0; x < cursorrnd; x++)
            {
                UpdateCursor();
                Thread.Sleep(405);
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);
            // textx still points past the prompt. The 13-character prompt leaves the answer in
            // column 13 of the same row.
            somestring = "Y";
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            // The wait after the answer is shorter, with 2 to 4 rounds.
            cursorrnd = rand.Next(2, 5);
            for (int x = 0; x < cursorrnd; x++)
            {
                UpdateCursor();
                Thread.Sleep(405);
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);
            // Fresh arrays replace the old grid. Every cell is set to a space and color code "13",
            // so the redraw below never meets a null cell.
            screenarray = new string[40, 25];
            colorarray = new string[40, 25];
            for (int y = 0; y < 25; y++)
            {
                for (int x = 0; x < 40; x++)
                {
                    screenarray[x, y] = " ";
                    colorarray[x, y] = "13";
                }
            }
            // These are palette indexes, not colors; the if chains below turn each index into a
            // Color field and a brush. Border 13 and background 11 apply here.
            setbackgroundcolor = 11;
            setbordercolor = 13;
            setcursorcolor = 13;

            // The branches are independent ifs, and at most one matches. Since setcursorcolor was
            // just set to 13, only the lightgreencolor branch runs.
            if (setcursorcolor == 0)
            {
                cursorcolor = blackcolor;
            }
            if (setcursorcolor == 1)
            {
                cursorcolor = whitecolor;
            }
            if (setcursorcolor == 3)
            {
                cursorcolor = cyancolor;
            }
            if (setcursorcolor == 4)
            {
                cursorcolor = purplecolor;
            }
            if (setcursorcolor == 5)
            {
                cursorcolor = greencolor;
            }
            if (setcursorcolor == 6)
            {
                cursorcolor = bluecolor;
            }
            if (setcursorcolor == 7)
            {
                cursorcolor = yellowcolor;
            }
            if (setcursorcolor == 8)
            {
                cursorcolor = orangecolor;
            }
            if (setcursorcolor == 9)
            {
                cursorcolor = browncolor;
            }
            if (setcursorcolor == 10)
            {
                cursorcolor = lightredcolor;
            }
            if (setcursorcolor == 11)
            {
                cursorcolor = darkgreycolor;
            }
            if (setcursorcolor == 12)
            {
                cursorcolor = greycolor;
            }
            if (setcursorcolor == 13)
            {
                cursorcolor = lightgreencolor;
            }
            if (setcursorcolor == 14)
            {
                cursorcolor = lightbluecolor;
            }
            if (setcursorcolor == 15)
            {
                cursorcolor = lightgreycolor;
            }
            // Each matching branch sets both bordercolor and mySolidBrush. With index 13 that is
            // lightgreencolor, and this brush is used by the border fill that follows.
            if (setbordercolor == 0)
            {
                bordercolor = blackcolor;
                mySolidBrush = new SolidBrush(blackcolor);
            }
            if (setbordercolor == 1)
            {
                bordercolor = whitecolor;
                mySolidBrush = new SolidBrush(whitecolor);
            }
            if (setbordercolor == 2)
            {
                bordercolor = redcolor;
                mySolidBrush = new SolidBrush(redcolor);
            }
            if (setbordercolor == 3)
            {
                bordercolor = cyancolor;
                mySolidBrush = new SolidBrush(cyancolor);
            }
            if (setbordercolor == 4)
            {
                bordercolor = purplecolor;
                mySolidBrush = new SolidBrush(purplecolor);
            }
            if (setbordercolor == 5)
            {
                bordercolor = greencolor;
                mySolidBrush = new SolidBrush(greencolor);
            }
            if (setbordercolor == 6)
            {
                bordercolor = bluecolor;
                mySolidBrush = new SolidBrush(bluecolor);
            }
            if (setbordercolor == 7)
            {
                bordercolor = yellowcolor;
                mySolidBrush = new SolidBrush(yellowcolor);
            }
            if (setbordercolor == 8)
            {
                bordercolor = orangecolor;
                mySolidBrush = new SolidBrush(orangecolor);
            }
            if (setbordercolor == 9)
            {
                bordercolor = browncolor;
                mySolidBrush = new SolidBrush(browncolor);
            }
            if (setbordercolor == 10)
            {
                bordercolor = lightredcolor;
                mySolidBrush = new SolidBrush(lightredcolor);
            }
            if (setbordercolor == 11)
            {
                bordercolor = darkgreycolor;
                mySolidBrush = new SolidBrush(darkgreycolor);
            }
            if (setbordercolor == 12)
            {
                bordercolor = greycolor;
                mySolidBrush = new SolidBrush(greycolor);
            }
            if (setbordercolor == 13)
            {
                bordercolor = lightgreencolor;
                mySolidBrush = new SolidBrush(lightgreencolor);
            }
            if (setbordercolor == 14)
            {
                bordercolor = lightbluecolor;
                mySolidBrush = new SolidBrush(lightbluecolor);
            }
            if (setbordercolor == 15)
            {
                bordercolor = lightgreycolor;
                mySolidBrush = new SolidBrush(lightgreycolor);
            }
            // The border rectangle is painted before the text area so that the text-area fill
            // lands on top wherever the two overlap.
            g.FillRectangle(mySolidBrush, starttextxabs, starttextyabs, borderx, bordery);
            // Same mapping for the background. Index 11 picks darkgreycolor, which later erase
            // steps read back through backgroundcolor.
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
            // Paints the text area in the new background color, wiping what was typed before.
            g.FillRectangle(mySolidBrush, starttextx, starttexty, textareax, textareay);


            // Back to the top-left cell for a full-grid redraw.
            textx = textxabs;
            texty = textyabs;
            // The banner lines are written only into screenarray, by column index i. Each must be
            // at most 40 characters; the first is 39.
            string readyString = " COMMODORE BASIC V7.0 122365 BYTES FREE";
            string readyString1 = "   (C)1986 COMMODORE ELECTRONICS, LTD.";
            string readyString2 = "         (C)1977 MICROSOFT CORP.";
            string readyString3 = "           ALL RIGHTS RESERVED";
            string readyString5 = "READY.";
            // Row 0 is left blank and the banner fills rows 1 to 4.
            for (var i = 0; i < readyString.Length; i++)
            {
                screenarray[i, 1] = readyString.Substring(i, 1);

            }

            for (var i = 0; i < readyString1.Length; i++)
            {
                screenarray[i, 2] = readyString1.Substring(i, 1);

            }

            for (var i = 0; i < readyString2.Length; i++)
            {
                screenarray[i, 3] = readyString2.Substring(i, 1);

            }
            for (var i = 0; i < readyString3.Length; i++)
            {
                screenarray[i, 4] = readyString3.Substring(i, 1);

            }
            for (var i = 0; i < readyString5.Length; i++)
            {
                // The prompt goes to row 6, which leaves row 5 blank. colorarray is not touched,
                // so these cells keep code "13".
                screenarray[i, 6] = readyString5.Substring(i, 1);

            }
            // Redraws all 1000 cells row by row. Column x is drawn at textxabs + x * xspace, so
            // column 3 sits three cell widths from the margin.
            for (var y = 0; y < 25; y++)
            {
                for (var x = 0; x < 40; x++)
                {
                    drawString = screenarray[x, y];
                    // Color codes are stored as decimal strings "0" to "15", the same form
                    // produced by setcursorcolor.ToString() elsewhere.
                    string colortemp = colorarray[x, y];
                    if (colortemp == "0")
                    {
                        drawBrush = new SolidBrush(blackcolor);
                    }
                    if (colortemp == "1")
                    {
                        drawBrush = new SolidBrush(whitecolor);
                    }
                    if (colortemp == "2")
                    {
                        drawBrush = new SolidBrush(redcolor);
                    }
                    if (colortemp == "3")
                    {
                        drawBrush = new SolidBrush(cyancolor);
                    }
                    if (colortemp == "4")
                    {
                        drawBrush = new SolidBrush(purplecolor);
                    }
                    if (colortemp == "5")
                    {
                        drawBrush = new SolidBrush(greencolor);
                    }
                    if (colortemp == "6")
                    {
                        drawBrush = new SolidBrush(bluecolor);
                    }
                    if (colortemp == "7")
                    {
                        drawBrush = new SolidBrush(yellowcolor);
                    }
                    if (colortemp == "8")
                    {
                        drawBrush = new SolidBrush(orangecolor);
                    }
                    if (colortemp == "9")
                    {
                        drawBrush = new SolidBrush(browncolor);
                    }
                    if (colortemp == "10")
                    {
                        drawBrush = new SolidBrush(lightredcolor);
                    }
                    if (colortemp == "11")
                    {
                        drawBrush = new SolidBrush(darkgreycolor);
                    }
                    if (colortemp == "12")
                    {
                        drawBrush = new SolidBrush(greycolor);
                    }
                    if (colortemp == "13")
                    {
                        drawBrush = new SolidBrush(lightgreencolor);
                    }
                    if (colortemp == "14")
                    {
                        drawBrush = new SolidBrush(lightbluecolor);
                    }
                    if (colortemp == "15")
                    {
                        drawBrush = new SolidBrush(lightgreycolor);
                    }

                    drawBrush = new SolidBrush(lightgreencolor);
                    PointF pointF = new PointF(textx, texty);
                    // Draw the text
                    g.DrawString(drawString, drawFont, drawBrush, pointF);
                    textx = textx + xspace;

                }
                // At the end of each row, texty moves down one row and textx goes back to the
                // margin.
                texty = texty + yspace;
                textx = textxabs;
            }
            if (vindex != 0)
            {
                texty = vindex;
            }
            else
            {
                texty = (yspace * 6) + textyabs;
            }

            textx = textxabs;
            // Seven steps of yspace put texty on row 7, the line just below the prompt written to
            // row 6.
            texty = textyabs;
            texty = texty + yspace;
            texty = texty + yspace;
            texty = texty + yspace;
            texty = texty + yspace;
            texty = texty + yspace;
            texty = texty + yspace;
            texty = texty + yspace;
            // Waits 5 to 10 blink rounds before the next command is typed.
            cursorrnd = rand.Next(5, 11);
            for (int x = 0; x < cursorrnd; x++)
            {

                UpdateCursor();
                Thread.Sleep(405);
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);

            // The second command is typed on row 7 by the same per-letter loop used for the first.
            // Its letters are drawn with the brush last assigned in the grid redraw.
            textlist.Clear();
            textlist.Add("SYS 32800,123,45,6");
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);
            for (int x = 0; x < textlist.Count; x++)
            {
                string t = textlist[x];
                for (int s = 0; s < t.Length; s++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + xspace + 7, texty, x2, y2);
                    Point dp = new Point(textx, texty);
                    g.DrawString(t.Substring(s, 1), drawFont, drawBrush, dp);
                    screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = t.Substring(s, 1);
                    colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                    textx += xspace;
                    int delayTime = rand.Next(200, 900);
                    Thread.Sleep(delayTime);
                    Application.DoEvents();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 7, texty, x2, y2);
                }
            }
            // Waits 2 to 10 blink rounds after the command before the screen is reset.
            cursorrnd = rand.Next(2, 11);
            for (int x = 0; x < cursorrnd; x++)
            {
                UpdateCursor();
                Thread.Sleep(405);
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);
            // A second reset of the grid, set up the same way as the first.
            screenarray = new string[40, 25];
            colorarray = new string[40, 25];
            for (int y = 0; y < 25; y++)
            {
                for (int x = 0; x < 40; x++)
                {
                    screenarray[x, y] = " ";
                    colorarray[x, y] = "13";
                }
            }

            // The same three indexes as before, so the chains below choose the same colors again
            // and repaint border and text area.
            setbackgroundcolor = 11;
            setbordercolor = 13;
            setcursorcolor = 13;


            if (setcursorcolor == 0)
            {
                cursorcolor = blackcolor;
            }
            if (setcursorcolor == 1)
            {
                cursorcolor = whitecolor;
            }
            if (setcursorcolor == 3)
            {
                cursorcolor = cyancolor;
            }
            if (setcursorcolor == 4)
            {
                cursorcolor = purplecolor;
            }
            if (setcursorcolor == 5)
            {
                cursorcolor = greencolor;
            }
            if (setcursorcolor == 6)
            {
                cursorcolor = bluecolor;
            }
            if (setcursorcolor == 7)
            {
                cursorcolor = yellowcolor;
            }
            if (setcursorcolor == 8)
            {
                cursorcolor = orangecolor;
            }
            if (setcursorcolor == 9)
            {
                cursorcolor = browncolor;
            }
            if (setcursorcolor == 10)
            {
                cursorcolor = lightredcolor;
            }
            if (setcursorcolor == 11)
            {
                cursorcolor = darkgreycolor;
            }
            if (setcursorcolor == 12)
            {
                cursorcolor = greycolor;
            }
            if (setcursorcolor == 13)
            {
                cursorcolor = lightgreencolor;
            }
            if (setcursorcolor == 14)
            {
                cursorcolor = lightbluecolor;
            }
            if (setcursorcolor == 15)
            {
                cursorcolor = lightgreycolor;
            }
            if (setbordercolor == 0)
            {
                bordercolor = blackcolor;
                mySolidBrush = new SolidBrush(blackcolor);
            }
            if (setbordercolor == 1)
            {
                bordercolor = whitecolor;
                mySolidBrush = new SolidBrush(whitecolor);
            }
            if (setbordercolor == 2)
            {
                bordercolor = redcolor;
                mySolidBrush = new SolidBrush(redcolor);
            }
            if (setbordercolor == 3)
            {
                bordercolor = cyancolor;
                mySolidBrush = new SolidBrush(cyancolor);
            }
            if (setbordercolor == 4)
            {
                bordercolor = purplecolor;
                mySolidBrush = new SolidBrush(purplecolor);
            }
            if (setbordercolor == 5)
            {
                bordercolor = greencolor;
                mySolidBrush = new SolidBrush(greencolor);
            }
            if (setbordercolor == 6)
            {
                bordercolor = bluecolor;
                mySolidBrush = new SolidBrush(bluecolor);
            }
            if (setbordercolor == 7)
            {
                bordercolor = yellowcolor;
                mySolidBrush = new SolidBrush(yellowcolor);
            }
            if (setbordercolor == 8)
            {
                bordercolor = orangecolor;
                mySolidBrush = new SolidBrush(orangecolor);
            }
            if (setbordercolor == 9)
            {
                bordercolor = browncolor;
                mySolidBrush = new SolidBrush(browncolor);
            }
            if (setbordercolor == 10)
            {
                bordercolor = lightredcolor;
                mySolidBrush = new SolidBrush(lightredcolor);
            }
            if (setbordercolor == 11)
            {
                bordercolor = darkgreycolor;
                mySolidBrush = new SolidBrush(darkgreycolor);
            }
            if (setbordercolor == 12)
            {
                bordercolor = greycolor;
                mySolidBrush = new SolidBrush(greycolor);
            }
            if (setbordercolor == 13)
            {
                bordercolor = lightgreencolor;
                mySolidBrush = new SolidBrush(lightgreencolor);
            }
            if (setbordercolor == 14)
            {
                bordercolor = lightbluecolor;
                mySolidBrush = new SolidBrush(lightbluecolor);
            }
            if (setbordercolor == 15)
            {
                bordercolor = lightgreycolor;
                mySolidBrush = new SolidBrush(lightgreycolor);
            }
            g.FillRectangle(mySolidBrush, starttextxabs, starttextyabs, borderx, bordery);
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
            g.FillRectangle(mySolidBrush, starttextx, starttexty, textareax, textareay);


            // Writing restarts at the top-left cell for the next screen.
            textx = textxabs;
            texty = textyabs;
            // These code points lie in the Unicode private-use range. How they look depends only
            // on the glyphs the drawing font maps to them.
            char unicodspace = (char)0xe220;
            char unicodperiod = (char)0xe32E;
            char unicodcomma = (char)0xe22C;
            char unicodapostrophe = (char)0xe227;
            char unicodB = (char)0xe242;
            char unicodL = (char)0xe24c;
            char unicodaa = (char)0xe341;
            char unicodbb = (char)0xe342;
            char unicoddd = (char)0xe344;
            char unicodee = (char)0xe345;
            char unicodgg = (char)0xe347;
            char unicodhh = (char)0xe348;
            char unicodii = (char)0xe349;
            char unicodkk = (char)0xe34b;
            char unicodmm = (char)0xe34d;
            char unicodnn = (char)0xe34e;
            char unicodoo = (char)0xe34f;
            char unicodrr = (char)0xe352;
            char unicodss = (char)0xe353;
            char unicodtt = (char)0xe354;
            char unicoduu = (char)0xe355;
            char unicodyy = (char)0xe359;


            // Starting with "" makes each + a string concatenation; adding two chars alone would
            // produce an int sum instead of text.
            string creditString = "" + unicodspace + unicodspace + unicodspace + unicodB + unicodrr + unicodoo + unicoduu + unicodgg + unicodhh + unicodtt;
            string line1 = "" + unicodspace + unicodtt + unicodoo;
            string line2 = "" + unicodspace + unicodyy + unicodoo + unicoduu;
            string line3 = "" + unicodspace + unicodbb + unicodyy + unicodperiod + unicodperiod + unicodperiod;
            // The joined heading is 23 characters and sits on row 0.
            creditString = creditString + line1 + line2 + line3;
            string line4 = "Software:";
            string line5 = " Alan Marsh";
            string line6 = " Glen Hobb";
            string line7 = " Rob Kettle";
            string line8 = "Hardware:";
            string line9 = " Neil Dorn";
            string line10 = " Carl Weston";
            string line11 = " Paul Renner";
            // This line is 27 characters, which fits within the 40 columns.
            string line12 = "" + unicodL + unicodii + unicodnn + unicodkk + unicodspace + unicodaa + unicodrr + unicodmm + unicodss + unicodcomma + unicodspace + unicoddd + unicodoo + unicodnn + unicodapostrophe + unicodtt + unicodspace + unicodmm + unicodaa + unicodkk + unicodee + unicodspace + unicodtt + unicodhh + unicodee + unicodmm + unicodperiod;

            // The heading is written to row 0 without pauses.
            somestring = creditString;
            // Every character, the private-use ones included, is drawn as a plain glyph in its own
            // cell.
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            textx = textxabs;
            // Moves down two rows in total, together with the step that follows, which leaves a
            // blank line under the heading.
            texty = texty + yspace;
            somestring = line4;
            textx = textxabs;
            texty = texty + yspace;
            // This heading lands on row 2, and the three indented lines after it fill rows 3 to 5.
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            somestring = line5;
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            somestring = line6;
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            somestring = line7;
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            // Gives the window a chance to process messages partway through the drawing.
            Application.DoEvents();
            textx = textxabs;
            // Two row steps again leave row 6 blank, so the second heading is on row 7 and its
            // three lines fill rows 8 to 10.
            texty = texty + yspace;
            somestring = line8;
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            somestring = line9;
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            somestring = line10;
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            Application.DoEvents();
            somestring = line11;
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            // Together with the next step this skips row 11, putting the long closing line on row
            // 12.
            texty = texty + yspace;
            somestring = line12;
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            textx = textxabs;
            texty = texty + yspace;
            Application.DoEvents();
            // The ready line goes to row 14, after row 13 is left blank.
            somestring = "ready.";
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }

            textx = textxabs;
            // Row 15, where the next command is typed.
            texty = texty + yspace;
            // The longest wait in the sequence, 10 to 19 rounds of 405 ms, so between about 4 and
            // 7.7 seconds.
            cursorrnd = rand.Next(10, 20);
            for (int x = 0; x < cursorrnd; x++)
            {

                UpdateCursor();
                Thread.Sleep(405);
            }

            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);
            Application.DoEvents();

            // The third command is typed on row 15 with the same per-letter loop and pauses.
            textlist.Clear();
            textlist.Add("GO64");
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);
            for (int x = 0; x < textlist.Count; x++)
            {
                string t = textlist[x];
                for (int s = 0; s < t.Length; s++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + xspace + 7, texty, x2, y2);
                    Point dp = new Point(textx, texty);
                    g.DrawString(t.Substring(s, 1), drawFont, drawBrush, dp);
                    screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = t.Substring(s, 1);
                    colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                    textx += xspace;
                    int delayTime = rand.Next(200, 900);
                    Thread.Sleep(delayTime);
                    Application.DoEvents();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 7, texty, x2, y2);
                }
            }
            Application.DoEvents();
            // The prompt goes on row 16, and the answer follows it in column 13 on the same row.
            somestring = "ARE YOU SURE?";
            textx = textxabs;
            texty = texty + yspace;
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            cursorrnd = rand.Next(2, 11);
            for (int x = 0; x < cursorrnd; x++)
            {
                UpdateCursor();
                Thread.Sleep(405);
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);
            somestring = "Y";
            for (int s = 0; s < somestring.Length; s++)
            {
                screenarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = somestring.Substring(s, 1);
                colorarray[(textx - textxabs) / xspace, (texty - textyabs) / yspace] = setcursorcolor.ToString();
                PointF sp = new PointF(textx, texty);
                g.DrawString(somestring.Substring(s, 1), drawFont, drawBrush, sp);
                textx = textx + xspace;
            }
            // Waits 2 to 10 blink rounds after the answer before the final border repaint.
            cursorrnd = rand.Next(2, 11);
            for (int x = 0; x < cursorrnd; x++)
            {
                UpdateCursor();
                Thread.Sleep(405);
            }
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + cspacer, texty, x2, y2);
            // setbordercolor is still 13, so the border is painted lightgreencolor again. Only the
            // border rectangle is filled here, not the text area.
            if (setbordercolor == 0)
            {
                bordercolor = blackcolor;
                mySolidBrush = new SolidBrush(blackcolor);
            }
            if (setbordercolor == 1)
            {
                bordercolor = whitecolor;
                mySolidBrush = new SolidBrush(whitecolor);
            }
            if (setbordercolor == 2)
            {
                bordercolor = redcolor;
                mySolidBrush = new SolidBrush(redcolor);
            }
            if (setbordercolor == 3)
            {
                bordercolor = cyancolor;
                mySolidBrush = new SolidBrush(cyancolor);
            }
            if (setbordercolor == 4)
            {
                bordercolor = purplecolor;
                mySolidBrush = new SolidBrush(purplecolor);
            }
            if (setbordercolor == 5)
            {
                bordercolor = greencolor;
                mySolidBrush = new SolidBrush(greencolor);
            }
            if (setbordercolor == 6)
            {
                bordercolor = bluecolor;
                mySolidBrush = new SolidBrush(bluecolor);
            }
            if (setbordercolor == 7)
            {
                bordercolor = yellowcolor;
                mySolidBrush = new SolidBrush(yellowcolor);
            }
            if (setbordercolor == 8)
            {
                bordercolor = orangecolor;
                mySolidBrush = new SolidBrush(orangecolor);
            }
            if (setbordercolor == 9)
            {
                bordercolor = browncolor;
                mySolidBrush = new SolidBrush(browncolor);
            }
            if (setbordercolor == 10)
            {
                bordercolor = lightredcolor;
                mySolidBrush = new SolidBrush(lightredcolor);
            }
            if (setbordercolor == 11)
            {
                bordercolor = darkgreycolor;
                mySolidBrush = new SolidBrush(darkgreycolor);
            }
            if (setbordercolor == 12)
            {
                bordercolor = greycolor;
                mySolidBrush = new SolidBrush(greycolor);
            }
            if (setbordercolor == 13)
            {
                bordercolor = lightgreencolor;
                mySolidBrush = new SolidBrush(lightgreencolor);
            }
            if (setbordercolor == 14)
            {
                bordercolor = lightbluecolor;
                mySolidBrush = new SolidBrush(lightbluecolor);
            }
            if (setbordercolor == 15)
            {
                bordercolor = lightgreycolor;
                mySolidBrush = new SolidBrush(lightgreycolor);
            }
            g.FillRectangle(mySolidBrush, starttextxabs, starttextyabs, borderx, bordery);

            // g and drawFont are released after the last drawing call that uses them; nothing
            // after this point draws through them.
            g.Dispose();
            drawFont.Dispose();

            
            Application.DoEvents();
            // Holds the final frame for three seconds before the state is reset.
            Thread.Sleep(3000);
            // Only the index fields change here. backgroundcolor, bordercolor and cursorcolor keep
            // the values chosen above until the indexes are mapped again.
            setbackgroundcolor = 6;
            setbordercolor = 14;
            setcursorcolor = 14;
            ClearArray();
            // These fields are set back to zero together with the grid reset so the next run
            // starts from the same values.
            counter = 0;
            pausecursor = 0;
            hindex = 0;
            vindex = 0;
            // Requests a repaint of the form, which replaces everything drawn directly through g
            // in this method.
            Invalidate();
        }
    }
}
