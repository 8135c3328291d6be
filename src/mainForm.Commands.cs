/*
 * Simulates typing Commodore 64 BASIC commands onto the form, one fixed command line per method.
 * Each method draws its line a character at a time straight onto a Graphics from CreateGraphics,
 * with a cursor block running ahead and a random pause per keystroke, and records each character
 * and the cursor colour in screenarray and colorarray. Most methods then add READY. a blank row
 * lower, record it the same way, and move textx, texty, hindex and vindex to the row beneath it
 * while zeroing pausecursor and counter, so the next command starts there. Reset64 instead blanks
 * the drawing area, resets the colour settings and clears the arrays. Only the two colour methods
 * and Reset64 call Invalidate.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Commodore64
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Picks a border colour index with rand.Next(0, 16), which gives 0 to 15 inclusive. Unlike
        /// ChangeBackgroundColor, it may pick the value already set. The typed POKE line only
        /// displays the number, so the colour change itself is just the setbordercolor update,
        /// followed by the Invalidate at the end.
        /// </summary>
        private void ChangeBorderColor()
        {
            setbordercolor = rand.Next(0, 16);
            // Clearing first means the loop below types exactly one line, the command built next.
            textlist.Clear();
            textlist.Add("POKE 53280," + setbordercolor.ToString());
            Graphics g;
            // CreateGraphics draws directly on the window outside a paint event, so each stroke
            // shows at once but is not retained by the form; the next repaint of that area redraws
            // it from scratch.
            g = CreateGraphics();
            drawString = "";
            // Text and cursor block share cursorcolor, so typed characters appear in the cursor's
            // colour.
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            // Erases the cursor block at the current typing position before the first keystroke,
            // using the same +2 offset as the cursor fills inside the loop.
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                // Each keystroke draws the cursor block one 14 px cell to the right of the
                // character, draws the character at textx, records it, advances textx, waits, and
                // then paints background over the old block. With textx 28, the character lands at
                // 28 and the block at 44; after the advance to 42, the fill at 42 + 2 = 44 removes
                // the block, and the next pass draws it at 58.
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    // The grid cell is derived from pixel coordinates: column = textx / xspace - 2 and
                    // row = texty / yspace - 2. For example, textx 28 and texty 30 give cell [0, 0],
                    // and textx 70 gives column 3. Each character is therefore 14 px wide and each
                    // row 15 px high, and the grid starts two cells in from the left and top.
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    // colorarray holds the colour index as decimal text, for example "14", not as
                    // a Color.
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    // rand.Next(200, 900) excludes 900, so each key takes 200 to 899 ms. The 12
                    // characters of POKE 53280,5 therefore take between 2.4 and about 10.8
                    // seconds.
                    int randtime = rand.Next(200, 900);
                    // Wait blocks the UI thread, so the form handles no input or paint messages
                    // while a command is typed; the keystrokes still show because they are drawn
                    // straight through g.
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            
            /* Draw READY. */
            textx = starttextx;
            // The command prints nothing, so READY. goes 30 px (two rows) below the command line,
            // leaving one blank row.
            texty = texty + 30;
            // This loop only fills screenarray and colorarray for READY.; the visible word is
            // drawn in a single DrawString call below.
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            // Draws the whole word at once from the line start, in drawBrush's cursor colour.
            g.DrawString("READY.", drawFont, drawBrush, drawPoint3);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            // Leaves the typing position at the start of the row under READY. and copies it into
            // hindex and vindex, with pausecursor and counter zeroed, so whatever comes next
            // begins there.
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
            // Requests a repaint of the form once the direct drawing and the state updates are
            // done.
            Invalidate();
        }// end ChangeBorderColor function

        /// <summary>
        /// Follows the same typing sequence as ChangeBorderColor, but draws new indices until one
        /// differs from the current one, so the typed POKE always names a different colour.
        /// </summary>
        private void ChangeBackgroundColor()
        {
            int tempcolor = setbackgroundcolor;
            // If setbackgroundcolor is 6, every draw of 6 is rejected and the first other value
            // from 0 to 15 is kept. The loop ends as soon as a different value comes up.
            while (tempcolor == setbackgroundcolor)
            {
                setbackgroundcolor = rand.Next(0, 16);
            }
            textlist.Clear();
            textlist.Add("POKE 53281," + setbackgroundcolor.ToString());

            /* Type POKE 53281,? */
            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            // Each command method builds its own Font and disposes it before returning, so no Font
            // outlives the call.
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    // Same blocking pause as in the other commands: 200 to 899 ms per character,
                    // with the UI thread held.
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            
            /* Draw READY. */
            textx = starttextx;
            // READY. again sits two rows below the command, because this POKE prints nothing.
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint3);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            texty = texty + 15;
            // Invalidate runs here and again after the index resets. The later call covers the
            // final state of hindex and vindex.
            Invalidate();
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
            Invalidate();
        }// end ChangeBackgroundColor function
        
        /// <summary>
        /// Types PRINT "HELLO WORLD" and then shows its output: HELLO WORLD on the row directly
        /// below, a blank row, then READY. This method does not call Invalidate.
        /// </summary>
        private void PrintHelloWorld()
        {
            /* Type PRINT "HELLO WORLD" */
            textlist.Clear();
            // The inner quotes are escaped so they appear on screen and count as keystrokes,
            // giving 19 characters to type.
            textlist.Add("PRINT \"HELLO WORLD\"");
            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            
            /* Draw HELLO WORLD and READY. */
            string textToPrint = "HELLO WORLD";
            textx = starttextx;
            // Output goes on the very next row (15 px), unlike the commands with no output, whose
            // READY. sits two rows down.
            texty = texty + 15;
            // Records HELLO WORLD cell by cell in the grid; the screen gets it in one DrawString
            // call below.
            for (int a = 0; a < textToPrint.Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = textToPrint.Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString(textToPrint, drawFont, drawBrush, drawPoint3);
            //************************************
            
            /* Draw READY. */
            textx = starttextx;
            // Measured from the HELLO WORLD row, +30 leaves one blank row before READY.; the final
            // +15 puts the next input just under READY.
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint4 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint4);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
        } // end PrintHelloWorld function

        /// <summary>
        /// Types SYS64738 like the other commands but records no characters in screenarray or
        /// colorarray; ClearArray empties both later anyway. It then covers the drawing area with
        /// bordercolor for five seconds and resets the colour indices and positions.
        /// </summary>
        private void Reset64()
        {
            /* Type SYS64738 */
            textlist.Clear();
            textlist.Add("SYS64738");
            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            // Unlike the other commands, there is no initial erase of the cursor cell before
            // typing starts.
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            textx = starttextx;
            // The typing position returns to starttextx and starttexty before the screen is
            // blanked.
            texty = starttexty;
            vindex = 0;
            /* Emulate Reset */
            mySolidBrush = new SolidBrush(bordercolor);
            // Fills a fixed 625 by 440 px rectangle from the form's origin with bordercolor,
            // hiding all text drawn so far.
            g.FillRectangle(mySolidBrush, 0, 0, 625, 440);
            // Blocks the UI thread for 5000 ms, so the blank screen stays up and the form handles
            // no messages meanwhile.
            Task.Delay(5000).Wait();
            g.Dispose();
            drawFont.Dispose();
            // Sets the int colour indices to 6, 14 and 14. The Color fields used by the drawing
            // code are not assigned in this method.
            setbackgroundcolor = 6;
            setbordercolor = 14;
            setcursorcolor = 14;
            ClearArray();
            counter = 0;
            pausecursor = 0;
            // hindex and vindex go to 0 here, not to textx and texty as in the other commands;
            // vindex was already zeroed before the blank-out.
            hindex = 0;
            vindex = 0;
            Invalidate();             
        } // end Reset64 function
        
        /// <summary>
        /// Types a drive command string and follows it with READY. The method only draws and
        /// records the text; it performs no disk I/O and does not call Invalidate.
        /// </summary>
        private void FormatDisk()
        {
            
            textlist.Clear();
            // The escaped quotes are typed as keystrokes. The line is 35 characters long, so
            // typing from column 0 fills columns 0 to 34, and screenarray must be at least that
            // wide.
            textlist.Add("OPEN 15,8,15,\"N:MYDISK,01\":CLOSE 15");

            /* Type OPEN 15,8,15,"N:MYDISK,01":CLOSE 15 */

            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            // Erases the cursor at the typing position before the first character, as in the
            // colour commands.
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    // With 35 characters at 200 to 899 ms each, typing this line takes between 7
                    // and about 31.5 seconds, with the UI thread blocked the whole time.
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            /* Draw READY. */
            textx = starttextx;
            // No drive output is shown, so READY. goes two rows below the command.
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint3);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            // Moves the next input to the row under READY., the same hand-off to hindex and vindex
            // as the other commands.
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
        } // end FormatDisk function
        
        /// <summary>
        /// Identical in flow to FormatDisk, typing a shorter drive command and then READY.; only
        /// the text in textlist differs.
        /// </summary>
        private void ValidateDisk()
        {    
            textlist.Clear();
            textlist.Add("OPEN 15,8,15,\"V\":CLOSE 15");
            
            /* Type OPEN 15,8,15,"V":CLOSE 15 */

            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    // The command row is fixed for the whole line. Only the column grows, by one
                    // per character, as textx moves 14 px each time.
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            /* Draw READY. */
            textx = starttextx;
            // Two rows down from the command, because nothing else is printed.
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint3);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
             
        } // endValidateDisk function
        
        /// <summary>
        /// Same typing, recording and READY. sequence as FormatDisk, with this method's own command
        /// string.
        /// </summary>
        private void InitDisk()
        {
            textlist.Clear();
            textlist.Add("OPEN 15,8,15,\"I\":CLOSE 15");
            
            /* Type OPEN 15,8,15,"I":CLOSE 15 */

            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    // The cell index is worked out from the pixel position, so textx and texty
                    // must already lie on the grid when the method starts, which the previous
                    // command's final hand-off ensures.
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            /* Draw READY. */
            textx = starttextx;
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint3);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            // Puts texty one row under READY., so successive commands stack down the form at 45 px
            // per command.
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
             
        } // end InitDisk function
        
        /// <summary>
        /// Types a rename-style drive command and then READY., exactly as FormatDisk does; nothing
        /// on disk is touched.
        /// </summary>
        private void RenameFile()
        {
            textlist.Clear();
            textlist.Add("OPEN 15,8,15,\"R:SRC1=SRC2\":CLOSE 15");
            
            /* Type OPEN 15,8,15,"R:SRC1=SRC2":CLOSE 15 */

            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    // Clears the previous cursor block with the background colour after the pause,
                    // so exactly one block is visible at a time.
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }

            /* Draw READY. */
            textx = starttextx;
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint3);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            // The next command starts on the row under READY., with pausecursor and counter
            // zeroed.
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
             
        } // end RenameFile function
        
        /// <summary>
        /// Same flow as RenameFile, differing only in the string placed in textlist.
        /// </summary>
        private void DupFile()
        {
            textlist.Clear();
            textlist.Add("OPEN 15,8,15,\"D:SRC1=SRC2\":CLOSE 15");
            
            /* Type OPEN 15,8,15,"D:SRC1=SRC2":CLOSE 15 */

            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    // Each pause blocks the calling thread, so a long line like this one holds the
                    // form unresponsive for several seconds.
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            
            /* Draw READY. */
            textx = starttextx;
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint3);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
             
        } // end DupFile function
        
        /// <summary>
        /// Types a drive command naming one file, followed by READY., with the same drawing and
        /// recording steps as the other disk methods.
        /// </summary>
        private void DelFile()
        {
            textlist.Clear();
            textlist.Add("OPEN 15,8,15,\"S:SRC3\":CLOSE 15");
            
            /* Type OPEN 15,8,15,"S:SRC3":CLOSE 15 */

            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    // Every typed character is stored with the current cursor colour index, so a
                    // later change to setcursorcolor leaves earlier cells as they were.
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            
            /* Draw READY. */
            textx = starttextx;
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint3 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint3);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            textx = starttextx;
            // Same final hand-off of position and counters as the other commands.
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
             
        } // end DelFile function
        
        /// <summary>
        /// Types POKE 1024,81, then writes ball's text into grid cell [0, 0] and draws it at y 30,
        /// whatever row the command was typed on. READY. then follows two rows below the command
        /// row.
        /// </summary>
        private void DrawBall1()
        {
            textlist.Clear();
            textlist.Add("POKE 1024,81");
            
            /* Type POKE 1024,81 */
            Graphics g;
            g = CreateGraphics();
            drawString = "";
            drawBrush = new SolidBrush(cursorcolor);
            Font drawFont;
            drawFont = new Font("C64 Pro Mono", fontsize);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            for (int b = 0; b < textlist.Count; b++)
            {
                string textstring = textlist[b];
                for (int a = 0; a < textstring.Length; a++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    g.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint2 = new PointF(textx, texty);
                    g.DrawString(textstring.Substring(a, 1), drawFont, drawBrush, drawPoint2);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(a, 1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    int randtime = rand.Next(200, 900);
                    Task.Delay(randtime).Wait();
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    g.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            
            /* Draw Ball1 and READY. */
            string textToPrint = ball.ToString();
            //************************************
            textx = starttextx;
            // The cell is fixed at [0, 0] rather than computed from textx and texty, so the ball
            // always lands in the top-left cell. The y of 30 used for drawing maps to row 0 under
            // the grid formula.
            screenarray[0, 0] = textToPrint;
            colorarray[0, 0] = setcursorcolor.ToString();
            PointF drawPoint3 = new PointF(textx, 30);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString(textToPrint, drawFont, drawBrush, drawPoint3);
            //************************************
                    
            /* Draw READY. */
            textx = starttextx;
            // texty is still the command row, because drawing the ball does not move it, so READY.
            // lands two rows below the command.
            texty = texty + 30;
            for (int a = 0; a < ("READY.").Length; a++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = ("READY.").Substring(a, 1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            //************************************
            textx = starttextx;
            PointF drawPoint4 = new PointF(textx, texty);
            mySolidBrush = new SolidBrush(backgroundcolor);
            g.DrawString("READY.", drawFont, drawBrush, drawPoint4);
            //************************************
            g.Dispose();
            drawFont.Dispose();
            // Finishes like the other commands: the position goes to the row under READY. and
            // counters are zeroed, with no Invalidate call.
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            hindex = textx;
            vindex = texty;
        } // end DrawBall1 function
    } // end mainForm
} // end namespace
