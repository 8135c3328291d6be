/*
 * Plays two scripted, timed sequences on a 40 by 25 character screen drawn straight onto the form.
 * DrawBalls types a short program that picks one of five patterns, types RUN, then fills every
 * cell with the chosen character. GetDir types a load command, prints fixed status lines and a
 * listing, types a second load command, clears the screen and then shows four picture boxes in
 * turn. Both keep the same shared state in step: screenarray and colorarray hold one string per
 * cell indexed [column, row], and textx and texty hold the pixel position of the next cell. Each
 * method paces itself by blocking on Task.Delay(...).Wait(), then restores default colours, calls
 * ClearArray, zeroes the cursor and index counters and calls Invalidate.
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
		/// Types the pattern program one key at a time with a cursor block running ahead, types
		/// RUN, clears the screen area, draws the chosen character in every cell, holds the result
		/// for 4 seconds and then resets.
		/// </summary>
		private void DrawBalls()
		{
			// textlist is shared with GetDir as the queue of lines to type, so it is emptied
			// before the program lines are queued.
			textlist.Clear();
			textlist.Add("10 PRINT \"" + heart.ToString() + "\"");
			textlist.Add("20 FOR T = 1024 TO 2023");
			// fillchar is replaced by whichever branch below runs, so this starting value only
			// matters if no branch matches.
			string fillchar = ball.ToString(); //default
			// Exactly one of the five branches below runs. Each one adds one POKE line and picks
			// the character drawn in the final fill, so the typed listing and the fill always come
			// from the same choice.
			int randomtype = rand.Next(0, 5); //0-4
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
			textlist.Add("40 NEXT T");
			textlist.Add("50 GOTO 20");
			// The cell index math below (textx / xspace - 2, texty / yspace - 2) depends on these start
			// values. For example, textx 28 maps to column 0 and texty 30 to row 0.
			textx = starttextx;
			texty = starttexty;
			// New grids replace the old ones, so nothing from the previous screen survives. Every
			// cell starts as a space tagged with the background colour code, held as a string such
			// as "6".
			screenarray = new string[40, 25];
			colorarray = new string[40, 25];
			for (int a = 0; a < 25; a++)
			{
				for (int i = 0; i < 40; i++)
				{
					screenarray[i, a] = " ";
					colorarray[i, a] = setbackgroundcolor.ToString();
				}
			}
			// CreateGraphics paints directly on the form, and the form does not keep what it
			// paints. That is why each typed character is also stored in the grids.
			Graphics formGraphics = CreateGraphics();
			//Color
			if (setbackgroundcolor == 0)
			{
				// Codes 0 to 15 each map to one palette colour. The colour is kept in
				// backgroundcolor for later erasing and loaded into mySolidBrush for the full-area
				// fill below. A code outside 0 to 15 matches no branch, and both keep their
				// previous values.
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
			//Color
			formGraphics.FillRectangle(mySolidBrush, 30, 30, 565, 375);
			drawString = "";
			// drawBrush, in the cursor colour, draws every character in this method. mySolidBrush
			// is reassigned again and again below, both to paint the cursor block and to erase it.
			drawBrush = new SolidBrush(cursorcolor);
			Font drawFont = new Font("C64 Pro Mono", fontsize);
			// Next excludes its upper bound, so the cursor blinks 2 to 10 times. At 405 ms per
			// blink, that is an idle pause of about 0.8 to 4.05 seconds before typing starts.
			int cursorrnd = rand.Next(2, 11);
			for (int i = 0; i < cursorrnd; i++)
			{
				UpdateCursor();
				Task.Delay(405).Wait();
			}
			mySolidBrush = new SolidBrush(backgroundcolor);
			// Erases the cursor left at the start cell before the first key is typed. Like every
			// cursor rectangle here, it is offset 2 pixels to the right of textx.
			formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
			for (int j = 0; j < textlist.Count; j++)
			{
				string textstring = textlist[j];
				for (int k = 0; k < textstring.Length; k++)
				{
					mySolidBrush = new SolidBrush(cursorcolor);
					// The block is painted one cell ahead at textx + 2 + xspace. After textx
					// advances, that is exactly textx + 2, so the erase at the end of this step
					// removes the same block once the random delay is over.
					formGraphics.FillRectangle(mySolidBrush, textx + 2 + xspace, texty, x2, y2);
					PointF drawPoint = new PointF(textx, texty);
					formGraphics.DrawString(textstring.Substring(k, 1), drawFont, drawBrush, drawPoint);
					// Grid indices come from the pixel position. If texty starts at 30, the fourth
					// program line is typed at texty 75 (30 + 3 × 15), giving row 75 / 15 − 2 = 3.
					screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(k, 1);
					// Typed cells record the cursor colour code, while cells never typed keep the
					// background code they were filled with.
					colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
					textx += xspace;
					// Gives a 200 to 899 ms gap between keystrokes.
					int charrnd = rand.Next(200, 900);
					Task.Delay(charrnd).Wait();
					mySolidBrush = new SolidBrush(backgroundcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
				}
				
				//new line
				textx = starttextx;
				// Rows are yspace (15) pixels apart, the row size the grid index divides by.
				texty += yspace;
				//Cursor Wait
				int cursorrnd2 = rand.Next(2, 11);
				// After each line the position returns to column 0 of the next row. A fresh blink
				// pause of 2 to 10 blinks runs there, and then that cell is erased before the next
				// line is typed.
				for (int i = 0; i < cursorrnd2; i++)
				{
					UpdateCursor();
					Task.Delay(405).Wait();
				}
				
				myPen = new Pen(cursorcolor);
				mySolidBrush = new SolidBrush(backgroundcolor);
				formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
			}
			
			//RUN command
			textlist.Clear();
			// RUN is typed on the row after the five program lines, which is row 5 when typing
			// starts at row 0. It uses the same cursor-ahead-then-erase steps as the program
			// lines.
			textlist.Add("RUN");
			for (int k = 0; k < textlist.Count; k++)
			{
				string textstring = textlist[k];
				for (int i = 0; i < textstring.Length; i++)
				{
					mySolidBrush = new SolidBrush(cursorcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2 + xspace, texty, x2, y2);
					PointF drawPoint = new PointF(textx, texty);
					formGraphics.DrawString(textstring.Substring(i, 1), drawFont, drawBrush, drawPoint);
					screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(i, 1);
					colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
					textx += xspace;
					int charrnd = rand.Next(200, 900);
					Task.Delay(charrnd).Wait();
					mySolidBrush = new SolidBrush(backgroundcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
				}
			}
			mySolidBrush = new SolidBrush(backgroundcolor);
			// Wipes the typed program off the form. screenarray still holds the typed text
			// afterwards, because the fill below draws only to the form and never writes to the
			// grids.
			formGraphics.FillRectangle(mySolidBrush, 30, 30, 565, 375);
			//Color
			mySolidBrush = new SolidBrush(cursorcolor);
			textx = starttextx;
			texty = starttexty;
			// Walks all 1,000 cells, row by row and left to right, drawing fillchar with
			// drawBrush. The 1 ms wait per cell makes the pattern spread visibly down the screen.
			for (int a = 0; a < 25; a++)
			{
				for (int i = 0; i < 40; i++)
				{
					PointF drawPoint = new PointF(textx, texty);
					mySolidBrush = new SolidBrush(cursorcolor);
					formGraphics.DrawString(fillchar, drawFont, drawBrush, drawPoint);
					textx += xspace;
					Task.Delay(1).Wait();
				}
				//new line
				textx = starttextx;
				texty += yspace;
			}
			// The Graphics and Font are released before the 4 second hold, so nothing more is
			// drawn during the pause.
			formGraphics.Dispose();
			drawFont.Dispose();
			Task.Delay(4000).Wait();
			//reset to default screen
			setbackgroundcolor = 6;
			setbordercolor = 14;
			setcursorcolor = 14;
			// Background code 6 maps to bluecolor in the table above. The ClearArray call, the
			// zeroed counters and the Invalidate call are the same closing steps GetDir uses, and
			// Invalidate asks the form to repaint its client area.
			ClearArray();
			counter = 0;
			pausecursor = 0;
			hindex = 0;
			vindex = 0;
			Invalidate();
		}
		
		/// <summary>
		/// Acts out a directory session on the character screen, using the same grid setup, colour
		/// table, blink pauses and key-by-key typing as DrawBalls. Fixed response lines are written
		/// to the grids and then drawn whole. At the end four picture boxes are shown in turn, and
		/// the screen is reset.
		/// </summary>
		private void GetDir()
		{
			textlist.Clear();
			// This single queued line is typed on row 0, and afterwards texty sits on row 1.
			textlist.Add("LOAD\"$\",8");
			textx = starttextx;
			texty = starttexty;
			// Same grid reset as in DrawBalls: any earlier screen content is dropped.
			screenarray = new string[40, 25];
			colorarray = new string[40, 25];
			for (int a = 0; a < 25; a++)
			{
				for (int i = 0; i < 40; i++)
				{
					screenarray[i, a] = " ";
					colorarray[i, a] = setbackgroundcolor.ToString();
				}
			}
			Graphics formGraphics = CreateGraphics();
			//Color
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
			//Color
			formGraphics.FillRectangle(mySolidBrush, 30, 30, 565, 375);
			drawString = "";
			drawBrush = new SolidBrush(cursorcolor);
			Font drawFont = new Font("C64 Pro Mono", fontsize);
			// Same 2 to 10 blink pause before the first keystroke.
			int cursorrnd = rand.Next(2, 11);
			for (int i = 0; i < cursorrnd; i++)
			{
				UpdateCursor();
				Task.Delay(405).Wait();
			}
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
			for (int j = 0; j < textlist.Count; j++)
			{
				string textstring = textlist[j];
				for (int k = 0; k < textstring.Length; k++)
				{
					mySolidBrush = new SolidBrush(cursorcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2 + xspace, texty, x2, y2);
					PointF drawPoint = new PointF(textx, texty);
					formGraphics.DrawString(textstring.Substring(k, 1), drawFont, drawBrush, drawPoint);
					screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(k, 1);
					colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
					textx += xspace;
					int charrnd = rand.Next(200, 900);
					Task.Delay(charrnd).Wait();
					mySolidBrush = new SolidBrush(backgroundcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
				}
				
				//new line
				textx = starttextx;
				texty += yspace;
			}
			// Response lines are not typed. Each one is copied into the grids cell by cell, with
			// textx stepping across, and then drawn from column 0 in a single DrawString call.
			string tempstring;
			tempstring = "SEARCHING FOR $";
			textx = starttextx;
			// This extra advance leaves row 1 blank, so "SEARCHING FOR $" lands on row 2 and its
			// 15 characters fill columns 0 to 14.
			texty += yspace;
			for (int i = 0; i < tempstring.Length; i++)
			{
				screenarray[textx / xspace - 2, texty / yspace - 2] = tempstring.Substring(i, 1);
				colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
				textx += xspace;
			}
			textx = starttextx;
			PointF drawPoint1 = new PointF(textx, texty);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.DrawString(tempstring, drawFont, drawBrush, drawPoint1);
			// Only this line is followed by a pause. "LOADING" on row 3 and "READY." on row 4
			// appear with no wait between them.
			Task.Delay(2000).Wait();
			textx = starttextx;
			texty += yspace;
			tempstring = "LOADING";
			textx = starttextx;
			for (int i = 0; i < tempstring.Length; i++)
			{
				screenarray[textx / xspace - 2, texty / yspace - 2] = tempstring.Substring(i, 1);
				colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
				textx += xspace;
			}
			textx = starttextx;
			PointF drawPoint2 = new PointF(textx, texty);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.DrawString(tempstring, drawFont, drawBrush, drawPoint2);
			textx = starttextx;
			texty += yspace;
			tempstring = "READY.";
			for (int i = 0; i < tempstring.Length; i++)
			{
				screenarray[textx / xspace - 2, texty / yspace - 2] = tempstring.Substring(i, 1);
				colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
				textx += xspace;
			}
			textx = starttextx;
			PointF drawPoint3 = new PointF(textx, texty);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.DrawString(tempstring, drawFont, drawBrush, drawPoint3);
			textx = starttextx;
			texty += yspace;
			// The blink pause runs at row 5, where LIST is then typed.
			int cursorrnd2 = rand.Next(2, 11);
			for (int i = 0; i < cursorrnd2; i++)
			{
				UpdateCursor();
				Task.Delay(405).Wait();
			}
			myPen = new Pen(cursorcolor);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
			//Type LIST command
			textlist.Clear();
			textlist.Add("LIST");
			for (int k = 0; k < textlist.Count; k++)
			{
				string textstring = textlist[k];
				for (int i = 0; i < textstring.Length; i++)
				{
					mySolidBrush = new SolidBrush(cursorcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2 + xspace, texty, x2, y2);
					PointF drawPoint = new PointF(textx, texty);
					formGraphics.DrawString(textstring.Substring(i, 1), drawFont, drawBrush, drawPoint);
					screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(i, 1);
					colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
					textx += xspace;
					int charrnd = rand.Next(200, 900);
					Task.Delay(charrnd).Wait();
					mySolidBrush = new SolidBrush(backgroundcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
				}
			}
			// After a one second pause texty moves to row 6. The further advance below puts the
			// listing header on row 7, so row 6 stays blank.
			Task.Delay(1000).Wait();
			textx = starttextx;
			texty += yspace;
			//result
			char unicodquote = '\uE222';
			char unicodD = '\uE244';
			char unicodE = '\uE245';
			char unicodM = '\uE24D';
			char unicodO = '\uE24F';
			char unicodS = '\uE253';
			char unicodspace = '\uE220';
			char unicodP = '\uE250';
			char unicod2 = '\uE232';
			char unicodA = '\uE241';
			tempstring = "0 " + unicodquote + unicodD + unicodE + unicodM + unicodO + unicodS + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodspace + unicodquote + unicodspace + unicodS + unicodP + unicodspace + unicod2 + unicodA;
			textx = starttextx;
			texty += yspace;
			for (int i = 0; i < tempstring.Length; i++)
			{
				screenarray[textx / xspace - 2, texty / yspace - 2] = tempstring.Substring(i, 1);
				colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
				textx += xspace;
			}
			textx = starttextx;
			PointF drawPoint4 = new PointF(textx, texty);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.DrawString(tempstring, drawFont, drawBrush, drawPoint4);
			textx = starttextx;
			// The two entry lines go on rows 8 and 9. They are fixed text, and the spacing inside
			// the quotes is kept exactly as written.
			tempstring = "1    \"DEMO LOADER\"    PRG";
			textx = starttextx;
			texty += yspace;
			for (int i = 0; i < tempstring.Length; i++)
			{
				screenarray[textx / xspace - 2, texty / yspace - 2] = tempstring.Substring(i, 1);
				colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
				textx += xspace;
			}
			textx = starttextx;
			PointF drawPoint5 = new PointF(textx, texty);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.DrawString(tempstring, drawFont, drawBrush, drawPoint5);
			textx = starttextx;
			tempstring = "51   \"DEMO\"           PRG";
			textx = starttextx;
			texty += yspace;
			for (int i = 0; i < tempstring.Length; i++)
			{
				screenarray[textx / xspace - 2, texty / yspace - 2] = tempstring.Substring(i, 1);
				colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
				textx += xspace;
			}
			textx = starttextx;
			PointF drawPoint6 = new PointF(textx, texty);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.DrawString(tempstring, drawFont, drawBrush, drawPoint6);
			textx = starttextx;
			texty += yspace;
			// Row 10 receives this line and row 11 the "READY." that follows. After that, texty
			// moves on to row 12.
			tempstring = "205 BLOCKS FREE.";
			textx = starttextx;
			for (int i = 0; i < tempstring.Length; i++)
			{
				screenarray[textx / xspace - 2, texty / yspace - 2] = tempstring.Substring(i, 1);
				colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
				textx += xspace;
			}
			textx = starttextx;
			PointF drawPoint7 = new PointF(textx, texty);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.DrawString(tempstring, drawFont, drawBrush, drawPoint7);
			textx = starttextx;
			texty += yspace;
			tempstring = "READY.";
			textx = starttextx;
			for (int i = 0; i < tempstring.Length; i++)
			{
				screenarray[textx / xspace - 2, texty / yspace - 2] = tempstring.Substring(i, 1);
				colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
				textx += xspace;
			}
			textx = starttextx;
			PointF drawPoint8 = new PointF(textx, texty);
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.DrawString(tempstring, drawFont, drawBrush, drawPoint8);
			textx = starttextx;
			texty += yspace;
			// The same variable is reused for a new blink pause of 2 to 10 blinks. The second load
			// command is then typed on row 12, the last row this method writes.
			cursorrnd2 = rand.Next(2, 11);
			for (int i = 0; i < cursorrnd2; i++)
			{
				UpdateCursor();
				Task.Delay(405).Wait();
			}
			mySolidBrush = new SolidBrush(backgroundcolor);
			formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
			//Type LOAD command
			textlist.Clear();
			textlist.Add("LOAD\"*\",8,1");
			for (int k = 0; k < textlist.Count; k++)
			{
				string textstring = textlist[k];
				for (int i = 0; i < textstring.Length; i++)
				{
					mySolidBrush = new SolidBrush(cursorcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2 + xspace, texty, x2, y2);
					PointF drawPoint = new PointF(textx, texty);
					formGraphics.DrawString(textstring.Substring(i, 1), drawFont, drawBrush, drawPoint);
					screenarray[textx / xspace - 2, texty / yspace - 2] = textstring.Substring(i, 1);
					colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
					textx += xspace;
					int charrnd = rand.Next(200, 900);
					Task.Delay(charrnd).Wait();
					mySolidBrush = new SolidBrush(backgroundcolor);
					formGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
				}
			}
			// After 2 seconds the screen area is filled with the background colour, hiding all the
			// text. setbackgroundcolor has not changed during this method, so the branches below
			// choose the same colour as the first fill.
			Task.Delay(2000).Wait();
			//reset BACKGROUND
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
			formGraphics.FillRectangle(mySolidBrush, 30, 30, 565, 375);
			Task.Delay(4000).Wait();
			formGraphics.Dispose();
			drawFont.Dispose();
			// Invoke runs each step on the thread that owns the picture box. BringToFront raises
			// each box above the form's other controls, and the 4 second gaps show boxes 1, 2, 3
			// and 5 in that order.
			sachs1pictureBox.Invoke(new MethodInvoker(() => {
				sachs1pictureBox.BringToFront();
				sachs1pictureBox.Visible = true;
			}));
			Task.Delay(4000).Wait();
			sachs2pictureBox.Invoke(new MethodInvoker(() => {
				sachs2pictureBox.BringToFront();
				sachs2pictureBox.Visible = true;
			}));
			Task.Delay(4000).Wait();
			sachs3pictureBox.Invoke(new MethodInvoker(() => {
				sachs3pictureBox.BringToFront();
				sachs3pictureBox.Visible = true;
			}));
			Task.Delay(4000).Wait();
			sachs5pictureBox.Invoke(new MethodInvoker(() => {
				sachs5pictureBox.BringToFront();
				sachs5pictureBox.Visible = true;
			}));
			// The last box stays up for 6 seconds. Then a single Invoke hides all four boxes at
			// once.
			Task.Delay(6000).Wait();
			sachs1pictureBox.Invoke(new MethodInvoker(() => {
				sachs1pictureBox.Visible = false;
				sachs2pictureBox.Visible = false;
				sachs3pictureBox.Visible = false;
				sachs5pictureBox.Visible = false;
			}));
			//reset to default screen
			setbackgroundcolor = 6;
			setbordercolor = 14;
			setcursorcolor = 14;
			// Same reset as at the end of DrawBalls. Background, border and cursor codes return to
			// 6, 14 and 14, the counters return to zero, and Invalidate asks for a repaint.
			ClearArray();
			counter = 0;
			pausecursor = 0;
			hindex = 0;
			vindex = 0;
			Invalidate();
		}
	}
}
