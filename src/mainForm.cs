/*
 * Simulates a Commodore 64 start screen in a Windows Forms window. A 40 by 25 grid of
 * one-character strings and a matching grid of palette indices are painted in a chosen font inside
 * a coloured border, with a blinking cursor under the last output. A timer drives everything: it
 * toggles the cursor each tick and, after a random number of ticks, runs one of thirty randomly
 * chosen scenes on a worker thread, pausing the blink while the scene runs. The scenes shown here
 * type text one character at a time with random delays, change the cursor colour or clear the
 * grid. They write both to the window and to the grids, so a later repaint reproduces the same
 * picture. Shared fields carry the cursor position, the blink phase, the colour indices and the
 * tick count between the timer, the paint handler and the scenes.
 */
using System;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Media;

namespace Commodore64
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Screen contents, indexed [column, row] with 40 columns and 25 rows; each cell holds one
        /// character as a string, and Paint draws cell (i, j) at pixel (starttextx + i*xspace,
        /// starttexty + j*yspace).
        /// </summary>
        private string[,] screenarray;
        /// <summary>
        /// Per-cell palette index stored as text "0" to "15", matched in Paint against the same
        /// sixteen colours as the set*color fields; a cell whose text matches none of them is drawn
        /// with the brush of the cell before it.
        /// </summary>
        private string[,] colorarray;
        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread; it paces both the
        /// cursor blink and the scheduling of scenes.
        /// </summary>
        private System.Windows.Forms.Timer mainTimer;
        private PictureBox sachs5pictureBox;
        private PictureBox geos1pictureBox;
        private PictureBox geosmousepictureBox;
        private PictureBox geos2pictureBox;
        private PictureBox sachs1pictureBox;
        private PictureBox sachs2pictureBox;
        private PictureBox sachs3pictureBox;
        private PictureBox ataripictureBox;
        /// <summary>
        /// Command lines a scene types; PrintName and PrintSuggestions clear it and add one line
        /// before typing.
        /// </summary>
        private List<string> textlist = new List<string>();
        
        //SYSTEM CONFIG
        private string ver = "1.2";
        /// <summary>
        /// x2 and y2 are the cursor block's width and height, 14 by 15, the same as xspace and
        /// yspace, so the block covers exactly one cell; drawcursor is the blink phase, 0 meaning
        /// the next toggle draws the block and 1 meaning it erases it.
        /// </summary>
        private int x1 = 30, y1 = 120, x2 = 14, y2 = 15, drawcursor = 0;
        private System.Random rand = new System.Random();
        /// <summary>
        /// Ticks since the last reset; mainTimer_Tick compares it for equality with counterindex,
        /// and the scenes set it back to 0 when they end.
        /// </summary>
        private int counter = 0;
        /// <summary>
        /// 1 while a scene owns the cursor: the timer stops blinking and Paint stops repositioning
        /// the cursor; each scene shown here sets it back to 0 when done.
        /// </summary>
        private int pausecursor = 0;
        /// <summary>
        /// Palette indices 0 to 15 for background, border and cursor; Paint turns them into the
        /// Color fields on every repaint. The defaults give a blue (0,0,170) background and a light
        /// blue (0,136,255) border and cursor.
        /// </summary>
        private int setbackgroundcolor = 6;
        private int setbordercolor = 14;
        private int setcursorcolor = 14;
        /// <summary>
        /// vindex is the pixel y at which Paint places the cursor after a repaint, 0 meaning the
        /// default row; hindex is set alongside it, but Paint reads only vindex.
        /// </summary>
        private int vindex = 0, hindex = 0;
        /// <summary>
        /// Tick count at which the next scene starts: the eighth tick at first, afterwards a random
        /// value from 5 to 10.
        /// </summary>
        private int counterindex = 8;
        /// <summary>
        /// Number of the previous scene, so the same scene is never picked twice in a row; because
        /// it starts at 0, the first pick is never scene 0.
        /// </summary>
        private int selectmoduleold = 0;
        /// <summary>
        /// These match the literals Paint uses: a border of 625 by 440 from the origin and a text
        /// area of 565 by 375 from (30, 30). The text area ends at y 30 + 375 = 405, exactly 25
        /// rows of 15 pixels, and the last column ends at 28 + 40*14 = 588, inside its right edge
        /// at 595.
        /// </summary>
        private int borderx = 625, bordery = 440;
        private int textareax = 565, textareay = 375;
        /// <summary>
        /// Cell pitch in pixels. Scenes turn pixel positions back into indices with textx / xspace
        /// - 2 and texty / yspace - 2, which works because x 28 is two 14-pixel columns and y 30 is
        /// two 15-pixel rows; for example texty 120 gives row 120/15 - 2 = 6.
        /// </summary>
        private int xspace = 14;
        private int yspace = 15;
        /// <summary>
        /// Point size for the "C64 Pro Mono" font that every drawing method creates.
        /// </summary>
        private int fontsize = 11;
        private int boedertestspacex = 30;
        private int boedertestspacey = 30;
        private int cspacer = 6;
        private int textxabs = 28;
        private int textyabs = 30;
        private int starttextxabs = 0;
        private int starttextyabs = 0;
        
        //C64 color to RGB = https://www.c64-wiki.com/wiki/Color
        private char heart = (char)0xEED3; // Handle the special character
        private char ball = (char)0xEE51; // Handle the special character
        private char dcross = '╳';
        private char ball2 = '○';
        /// <summary>
        /// These code points, like heart and ball above, lie in the Unicode Private Use Area, so
        /// the glyph that appears depends entirely on the font drawing it.
        /// </summary>
        private char cross = (char)0xE07B;
        private char blinker = (char)0xE0A6;
        
        /// <summary>
        /// textx and texty are the live cursor position in pixels, moved by the scenes and by
        /// Paint; starttextx and starttexty, (28, 30), are the pixel origin of cell (0, 0).
        /// </summary>
        private int textx = 28, texty = 30, starttextx = 28, starttexty = 30;
        /// <summary>
        /// Starting values only: the first Paint overwrites backgroundcolor, bordercolor and
        /// cursorcolor from setbackgroundcolor, setbordercolor and setcursorcolor.
        /// </summary>
        private Color backgroundcolor = Color.FromArgb(7,42,180);
        private Color bordercolor = Color.FromArgb(104,117,249);
        private Color cursorcolor = Color.FromArgb(104,117,249);
        private Color ataricolor = Color.FromArgb(0,72,157);
        private Color ataricursorcolor = Color.FromArgb(96,174,255);
        /// <summary>
        /// The sixteen palette colours in index order 0 to 15, as used by every index-to-colour
        /// chain in this file: black, white, red, cyan, purple, green, blue, yellow, orange, brown,
        /// light red, dark grey, grey, light green, light blue, light grey.
        /// </summary>
        private Color blackcolor = Color.FromArgb(0,0,0);
        private Color whitecolor = Color.FromArgb(255,255,255);
        private Color redcolor = Color.FromArgb(136,0,0);
        private Color cyancolor = Color.FromArgb(170,255,238);
        private Color purplecolor = Color.FromArgb(204,68,204);
        private Color greencolor = Color.FromArgb(0,204,85);
        private Color bluecolor = Color.FromArgb(0,0,170);
        private Color yellowcolor = Color.FromArgb(238,238,119);
        private Color orangecolor = Color.FromArgb(221,136,85);
        private Color browncolor = Color.FromArgb(102,68,0);
        private Color lightredcolor = Color.FromArgb(255,119,119);
        private Color darkgreycolor = Color.FromArgb(51,51,51);
        private Color greycolor = Color.FromArgb(119,119,119);
        private Color lightgreencolor = Color.FromArgb(170,255,102);
        private Color lightbluecolor = Color.FromArgb(0,136,255);
        private Color lightgreycolor = Color.FromArgb(187,187,187);
        
        /// <summary>
        /// The timer and the scenes reassign these on each draw; Paint declares its own locals with
        /// the same names.
        /// </summary>
        private Pen myPen = new Pen(Color.Black); 
        private SolidBrush mySolidBrush = new SolidBrush(Color.Black);

        private SolidBrush drawBrush = new SolidBrush(Color.Black);
        private PointF drawPoint = new PointF(110, 45);
        private string drawString = "";
        private System.ComponentModel.IContainer components = null;

        public mainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ticks of a Windows Forms timer are handled on the UI thread only after Load returns, so
        /// ClearArray has filled the grids before any tick reads them.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            this.mainTimer.Start(); // start global timer
            ClearArray();
            
            // The title joins the prefix and the version, giving "CBM64V1.2".
            this.Text = "CBM64V"+ver;
        }

        /// <summary>
        /// Stopping the timer first keeps a tick from starting another scene while the form closes.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.mainTimer.Stop(); // stop global timer
            // Under Mono, Application.Exit raises FormClosing again with ApplicationExitCall.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
            {
                Application.Exit();
            }
        }
        
        /// <summary>
        /// Builds fresh grids in which every cell is a space with colour index "14" (light blue),
        /// then writes the three banner lines on rows 1, 3 and 5 with a blank row between each;
        /// Paint's default cursor row 6 is the row just under "READY.".
        /// </summary>
        private void ClearArray()
        {
            screenarray = new string [40, 25];
            colorarray = new string [40, 25];
            
            for (int j = 0; j < 25; j++)
            {
                for (int i = 0; i < 40; i++)
                {
                    screenarray[i, j] = " ";
                    colorarray[i, j] = "14";
                }
            }
            
            // Character i of a line goes to column i, so each line must fit in 40 columns; the
            // longest, line2, is 39 characters.
            string line1 = "    **** COMMODORE 64 BASIC V2 ****";
            string line2 = " 64K RAM SYSTEM  38911 BASIC BYTES FREE";
            string line3 = "READY.";
            
            for (int i = 0; i < line1.Length; i++)
            {
                screenarray[i, 1] = line1.Substring(i,1);
            }
            
            for (int i = 0; i < line2.Length; i++)
            {
                screenarray[i, 3] = line2.Substring(i,1);
            }
            
            for (int i = 0; i < line3.Length; i++)
            {
                screenarray[i, 5] = line3.Substring(i,1);
            }
        }
        
        

        /// <summary>
        /// Repaints the whole screen from the fields alone. It converts the three colour indices to
        /// colours, fills the border and then the text area over it, and draws all 1000 cells from
        /// the grids. When no scene is running, it finally moves the cursor back to its resting
        /// cell. It draws on a Graphics it creates itself and disposes at the end.
        /// </summary>
        private void mainForm_Paint(object sender, PaintEventArgs e)
        {
            // Create a Graphics object
            Graphics drawGraphics = this.CreateGraphics();
            // The repaint draws with its own brushes, text and cell position, so a scene typing on
            // a worker thread keeps its mySolidBrush, drawBrush, drawString, textx and texty.
            SolidBrush mySolidBrush = new SolidBrush(bordercolor);
            
            // Each index selects one palette colour; an index outside 0 to 15 matches no branch
            // and leaves cursorcolor unchanged.
            if (setcursorcolor == 0)
            {
                cursorcolor = blackcolor;
            }
            
            if (setcursorcolor == 1)
            {
                cursorcolor = whitecolor;
            }
            
            if (setcursorcolor == 2)
            {
                cursorcolor = redcolor;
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
            
            // The border colour is both stored and turned into the fill brush; if setbordercolor
            // is outside 0 to 15, the fill uses the brush made at the top from the previous
            // bordercolor.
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
            
            // The text area is filled over the border, leaving a frame 30 pixels wide on the left,
            // top and right and 440 - 405 = 35 pixels at the bottom.
            drawGraphics.FillRectangle(mySolidBrush, 0, 0, 625, 440); // sets up the border and cover up existing border etc etc etc
            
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
            
            drawGraphics.FillRectangle(mySolidBrush, 30, 30, 565, 375); // sets up text area and cover up existing text area etc etc etc
            
            // The cell brush below starts in the cursor colour, which is kept only while the
            // cells' colour texts match no index.
            string drawString = "";

          
            // Create a Brush object to draw with
            SolidBrush drawBrush = new SolidBrush(cursorcolor);

            // The font is created for each paint and disposed at the end of it.
            Font font = new Font("C64 Pro Mono", fontsize);
            
            int paintx = starttextx;
            int painty = starttexty;
            
            // Rows are the outer loop and columns the inner one; paintx steps by xspace within a
            // row and returns to starttextx for the next row, so cell (2, 1) is drawn at (28 +
            // 2*14, 30 + 15) = (56, 45).
            for (int j = 0; j < 25; j++)
            {
                for (int i = 0; i < 40; i++)
                {
                    drawString = screenarray[i, j];
                    string fontcolor = colorarray[i, j];
                    
                    // The colour is compared as text, so "10" to "15" are matched as whole
                    // strings, not by their first digit.
                    if (fontcolor == "0")
                    {
                        drawBrush = new SolidBrush(blackcolor);
                    }
                    
                    if (fontcolor == "1")
                    {
                        drawBrush = new SolidBrush(whitecolor);
                    }
                    
                    if (fontcolor == "2")
                    {
                        drawBrush = new SolidBrush(redcolor);
                    }
                    
                    if (fontcolor == "3")
                    {
                        drawBrush = new SolidBrush(cyancolor);
                    }
                    
                    if (fontcolor == "4")
                    {
                        drawBrush = new SolidBrush(purplecolor);
                    }
                    
                    if (fontcolor == "5")
                    {
                        drawBrush = new SolidBrush(greencolor);
                    }
                    
                    if (fontcolor == "6")
                    {
                        drawBrush = new SolidBrush(bluecolor);
                    }
                    
                    if (fontcolor == "7")
                    {
                        drawBrush = new SolidBrush(yellowcolor);
                    }
                    
                    if (fontcolor == "8")
                    {
                        drawBrush = new SolidBrush(orangecolor);
                    }
                    
                    if (fontcolor == "9")
                    {
                        drawBrush = new SolidBrush(browncolor);
                    }
                    
                    if (fontcolor == "10")
                    {
                        drawBrush = new SolidBrush(lightredcolor);
                    }
                    
                    if (fontcolor == "11")
                    {
                        drawBrush = new SolidBrush(darkgreycolor);
                    }
                    
                    if (fontcolor == "12")
                    {
                        drawBrush = new SolidBrush(greycolor);
                    }
                    
                    if (fontcolor == "13")
                    {
                        drawBrush = new SolidBrush(lightgreencolor);
                    }
                    
                    if (fontcolor == "14")
                    {
                        drawBrush = new SolidBrush(lightbluecolor);
                    }
                    
                    if (fontcolor == "15")
                    {
                        drawBrush = new SolidBrush(lightgreycolor);
                    }
                    
                    PointF drawPoint = new PointF(paintx, painty);
                    
                    // Spaces are drawn as well; on the freshly filled text area they leave no
                    // mark.
                    drawGraphics.DrawString(drawString, font, drawBrush, drawPoint);
                    paintx = paintx + xspace;
                }
                
                painty = painty + yspace;
                paintx = starttextx;
            }
            
            // The cursor is placed only while no scene runs; a running scene moves it itself.
            if (pausecursor == 0)
            {
                // The default resting cell is column 0 at y 30*4 = 120, which is row 6 under the
                // startup "READY."; once a scene has stored its next row in vindex, that row is
                // used instead.
                textx = starttextx;
                texty = starttexty*4;
                
                // vindex 0 means no scene has set a row yet; ClearScreen sets it to 30, so after a
                // clear the cursor rests on row 0.
                if (vindex != 0)
                {
                    texty = vindex;
                }
            }
            
            

            // Dispose of objects
            drawGraphics.Dispose();
            font.Dispose();
            
        }

        /// <summary>
        /// Runs on the UI thread at each timer tick. While no scene is active, it flips the cursor
        /// cell between the cursor and background colours. It also counts ticks and, when the count
        /// reaches counterindex, picks a scene, pauses the cursor and awaits the scene on the
        /// thread pool. Because the handler is async, the UI thread stays free and further ticks
        /// arrive while the scene runs.
        /// </summary>
        async private void mainTimer_Tick(object sender, EventArgs e)
        {   
            if(pausecursor == 0)
            {
                // Phase 0 fills a 14 by 15 block at textx + 2 in the cursor colour, and phase 1
                // repaints the same rectangle in the background colour; the 2-pixel offset matches
                // the cursor drawing in the scenes.
                if (drawcursor == 0)
                {
                    Graphics myGraphics = this.CreateGraphics();	
                    myPen = new Pen(cursorcolor);
                    
                    mySolidBrush = new SolidBrush(cursorcolor);
                    myGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                    
                    myGraphics.Dispose();
                    drawcursor = 1;
                }
                else
                {
                    Graphics myGraphics = this.CreateGraphics();	
                    myPen = new Pen(cursorcolor);
                    
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    myGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                    
                    myGraphics.Dispose();
                    drawcursor = 0;
                }
            }
            
            // Ticks keep counting while a scene runs. The test below checks for equality and
            // counter has already passed counterindex, so no second scene starts until the running
            // one resets counter to 0; each scene shown in this file does that when it finishes.
            counter++;
            
            if (counter == counterindex)
            {
                int selectmodule = selectmoduleold;
                
                // Re-rolls until the pick differs from the previous scene; rand.Next(0, 30) yields
                // 0 to 29, one value for each branch below.
                while (selectmodule == selectmoduleold)
                {
                    selectmodule = rand.Next(0, 30);
                }
                selectmoduleold = selectmodule;
                
                // Set before any branch so the blink stops at once and Paint leaves textx and
                // texty to the scene.
                pausecursor = 1;
                
                // The threshold 30*12 = 360 is row 360/15 - 2 = 22. Once the cursor reaches it,
                // the screen is reset here on the UI thread, and selectmodule becomes 999, which
                // matches no branch, so no scene runs this round. Starting just below it,
                // PrintName from row 21 (texty 345) puts its "READY." on row 24, the last row of
                // the grids.
                if (texty >= starttexty*12)
                {
                    Reset64();
                    selectmodule = 999;
                }
                
                

                // Each scene runs through Task.Run and is awaited, so one runs at a time and
                // counterindex is chosen only after it ends; the scenes' delays block a worker
                // thread, not the UI thread.
                if (selectmodule == 0)
                {
                    // Scene 0 is the same reset as the row-limit case above, but run on the thread
                    // pool.
                    await Task.Run(() => Reset64());
                }
                
                if (selectmodule == 1)
                {
                    await Task.Run(() => ChangeBorderColor());
                }

                if (selectmodule == 2)
                {
                    await Task.Run(() => ChangeBackgroundColor());
                }

                if (selectmodule == 3)
                {
                    await Task.Run(() => ChangeCursorColor());
                }

                if (selectmodule == 4)
                {
                    await Task.Run(() => PrintHelloWorld());
                }

                if (selectmodule == 5)
                {
                    await Task.Run(() => FormatDisk());
                }

                if (selectmodule == 6)
                {
                    await Task.Run(() => ValidateDisk());
                }

                if (selectmodule == 7)
                {
                    await Task.Run(() => InitDisk());
                }

                if (selectmodule == 8)
                {
                    await Task.Run(() => RenameFile());
                }

                if (selectmodule == 9)
                {
                    await Task.Run(() => DupFile());
                }

                if (selectmodule == 10)
                {
                    await Task.Run(() => DelFile());
                }

                if (selectmodule == 11)
                {
                    await Task.Run(() => DrawBall1());
                }

                if (selectmodule == 12)
                {
                    await Task.Run(() => DrawBalls());
                }

                if (selectmodule == 13)
                {
                    await Task.Run(() => PrintName());
                }

                if (selectmodule == 14)
                {
                    await Task.Run(() => PrintSuggestions());
                }

                if (selectmodule == 15)
                {
                    await Task.Run(() => GetDir());
                }

                if (selectmodule == 16)
                {
                    await Task.Run(() => LoadGeos());
                }

                if (selectmodule == 17)
                {
                    await Task.Run(() => AtariEmu());
                }

                if (selectmodule == 18)
                {
                    await Task.Run(() => PrintHelloWorldE());
                }

                if (selectmodule == 19)
                {
                    await Task.Run(() => PrintHelloWorldE1());
                }

                if (selectmodule == 20)
                {
                    await Task.Run(() => PrintHelloWorldE2());
                }

                if (selectmodule == 21)
                {
                    await Task.Run(() => ChangeBorderColor1());
                }

                if (selectmodule == 22)
                {
                    await Task.Run(() => ChangeBorderColor2());
                }

                if (selectmodule == 23)
                {
                    await Task.Run(() => DrawBall2());
                }

                if (selectmodule == 24)
                {
                    await Task.Run(() => DrawBall3());
                }

                if (selectmodule == 25)
                {
                    await Task.Run(() => DrawBall4());
                }

                if (selectmodule == 26)
                {
                    await Task.Run(() => ChangeBackgroundColor2());
                }

                if (selectmodule == 27)
                {
                    await Task.Run(() => FormatDiskE1());
                }

                if (selectmodule == 28)
                {
                    await Task.Run(() => DrawBallsE1());
                }
                
                if (selectmodule == 29)
                {
                    await Task.Run(() => C128());
                }

                // The next scene waits 5 to 10 ticks, counted from when counter was last set to 0.
                counterindex = rand.Next(5, 11);
            }
        }

        /// <summary>
        /// Types a PRINT command with a credit string one character at a time, then writes its
        /// output line and "READY." below, the way the BASIC prompt would. Every character is
        /// recorded in screenarray and colorarray with the current cursor colour, so a repaint
        /// keeps it. It runs on a worker thread started by mainTimer_Tick, and at the end it frees
        /// the cursor and restarts the tick count. Starting on row r, it writes rows r, r + 1 and r
        /// + 3 and leaves the cursor on row r + 4.
        /// </summary>
        private void PrintName()
        {
            textlist.Clear();
            textlist.Add("PRINT \"CBM64 BY JOHN SAMPLE V"+ver+"\"");
            // Create a Graphics object
            Graphics drawGraphics = this.CreateGraphics();

            drawString = "";

            // Create a Brush object to draw with
            drawBrush = new SolidBrush(cursorcolor);

            Font font = new Font("C64 Pro Mono", fontsize);
            
            // Erases the blinking cursor left at the typing position before the first character is
            // drawn there.
            mySolidBrush = new SolidBrush(backgroundcolor);
            drawGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            
            for (int j = 0; j < textlist.Count; j++)
            {
                string line = textlist[j];
                
                for (int i = 0; i < line.Length; i++)
                {
                    // Shows the cursor one cell ahead of the character being typed, at textx + 2 +
                    // xspace, so it waits just beyond the new letter.
                    mySolidBrush = new SolidBrush(cursorcolor);
                    drawGraphics.FillRectangle(mySolidBrush, textx + 2 + xspace, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    
                    
                    drawGraphics.DrawString(line.Substring(i,1), font, drawBrush, drawPoint);
                    // Pixel to cell: with textx 28 and texty 120 this is column 28/14 - 2 = 0, row
                    // 120/15 - 2 = 6. A typed line has to end by column 39; with ver "1.2" this
                    // command is 33 characters, so from column 0 it ends at column 32.
                    screenarray[textx / xspace - 2, texty / yspace - 2] = line.Substring(i,1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + xspace;
                    
                    // Pauses 200 to 899 ms per character; Wait blocks only the worker thread that
                    // runs this scene.
                    int tsp = rand.Next(200, 900);
                    Task.Delay(tsp).Wait();
                    
                    // Erases the cursor block at the new position after the pause; the next
                    // iteration draws it one cell further on.
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    drawGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            
            
            // The same text without PRINT and the quotes, as the command's output.
            string line1 = "CBM64 BY JOHN SAMPLE V"+ver;
            
            textx = starttextx;
            // The output goes on the row directly below the command.
            texty = texty + yspace;
            
            for (int i = 0; i < line1.Length; i++)
            {
                // The output line is stored cell by cell first, then drawn from column 0 in one
                // DrawString call.
                screenarray[textx / xspace - 2, texty / yspace - 2] = line1.Substring(i,1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + xspace;
            }
            
            textx = starttextx;
            drawPoint = new PointF(textx, texty);

            mySolidBrush = new SolidBrush(backgroundcolor);
            drawGraphics.DrawString(line1, font, drawBrush, drawPoint);
            
            
            string line2 = "READY.";
            
            textx = starttextx;
            // Two rows down, leaving a blank row before "READY.", as in the startup banner.
            texty = texty + (yspace * 2);
            
            for (int i = 0; i < line2.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = line2.Substring(i,1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + xspace;
            }
            
            textx = starttextx;
            drawPoint = new PointF(textx, texty);

            mySolidBrush = new SolidBrush(backgroundcolor);
            drawGraphics.DrawString("READY.", font, drawBrush, drawPoint);


            // Dispose of objects
            drawGraphics.Dispose();
            font.Dispose();
            
            // The cursor moves to the row after "READY.". vindex records that row so a repaint
            // puts the cursor back there, and pausecursor 0 lets the timer blink again. For
            // example, starting from texty 120 the scene writes rows at 120, 135 and 165 and
            // leaves the cursor at 180.
            textx = starttextx;
            texty = texty + yspace;
            pausecursor = 0;
            counter = 0;
            
            hindex = textx;
            vindex = texty;
        }
        
        /// <summary>
        /// Follows the same steps as PrintName with a different line, but writes the column and row
        /// steps as 14, 15 and 30 instead of xspace, yspace and yspace * 2. Those numbers must stay
        /// equal to the fields, because the cell indices are still computed by dividing by xspace
        /// and yspace. The command is 38 characters, so from column 0 it ends at column 37.
        /// </summary>
        private void PrintSuggestions()
        {
            textlist.Clear();
            textlist.Add("PRINT \"COMMENTS: JSAMPLE@MAIL.EXAMPLE\"");
            // Create a Graphics object
            Graphics drawGraphics = this.CreateGraphics();

            drawString = "";

            // Create a Brush object to draw with
            drawBrush = new SolidBrush(cursorcolor);

            Font font = new Font("C64 Pro Mono", fontsize);
            
            mySolidBrush = new SolidBrush(backgroundcolor);
            drawGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
            
            for (int j = 0; j < textlist.Count; j++)
            {
                string line = textlist[j];
                
                for (int i = 0; i < line.Length; i++)
                {
                    mySolidBrush = new SolidBrush(cursorcolor);
                    // The cursor is drawn one cell ahead, as in PrintName; the 14 here is xspace.
                    drawGraphics.FillRectangle(mySolidBrush, textx + 2 + 14, texty, x2, y2);
                    PointF drawPoint = new PointF(textx, texty);
                    
                    
                    drawGraphics.DrawString(line.Substring(i,1), font, drawBrush, drawPoint);
                    screenarray[textx / xspace - 2, texty / yspace - 2] = line.Substring(i,1);
                    colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                    textx = textx + 14;
                    
                    int tsp = rand.Next(200, 900);
                    Task.Delay(tsp).Wait();
                    
                    mySolidBrush = new SolidBrush(backgroundcolor);
                    drawGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                }
            }
            
            
            string line1 = "COMMENTS: JSAMPLE@MAIL.EXAMPLE";
            
            textx = starttextx;
            texty = texty + 15;
            
            for (int i = 0; i < line1.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = line1.Substring(i,1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            textx = starttextx;
            drawPoint = new PointF(textx, texty);

            mySolidBrush = new SolidBrush(backgroundcolor);
            drawGraphics.DrawString(line1, font, drawBrush, drawPoint);
            
            
            string line2 = "READY.";
            
            textx = starttextx;
            texty = texty + 30;
            
            for (int i = 0; i < line2.Length; i++)
            {
                screenarray[textx / xspace - 2, texty / yspace - 2] = line2.Substring(i,1);
                colorarray[textx / xspace - 2, texty / yspace - 2] = setcursorcolor.ToString();
                textx = textx + 14;
            }
            
            textx = starttextx;
            drawPoint = new PointF(textx, texty);

            mySolidBrush = new SolidBrush(backgroundcolor);
            drawGraphics.DrawString("READY.", font, drawBrush, drawPoint);


            // Dispose of objects
            drawGraphics.Dispose();
            font.Dispose();
            
            textx = starttextx;
            texty = texty + 15;
            pausecursor = 0;
            counter = 0;
            
            hindex = textx;
            vindex = texty;
        }
        
        /// <summary>
        /// Performs one blink step outside the timer: it draws or erases the cursor block at textx
        /// + 2, texty and flips drawcursor. It shares drawcursor with mainTimer_Tick, so each call
        /// between ticks shifts the timer's blink phase by one.
        /// </summary>
        private void UpdateCursor()
        {
            if (drawcursor == 0)
            {
                Graphics myGraphics = this.CreateGraphics();	
                myPen = new Pen(cursorcolor);
                
                mySolidBrush = new SolidBrush(cursorcolor);
                myGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                myGraphics.Dispose();
                
                drawcursor = 1;
            }
            else
            {
                Graphics myGraphics = this.CreateGraphics();	
                myPen = new Pen(cursorcolor);
                
                mySolidBrush = new SolidBrush(backgroundcolor);
                myGraphics.FillRectangle(mySolidBrush, textx + 2, texty, x2, y2);
                myGraphics.Dispose();
                
                drawcursor = 0;
            }
        }

        /// <summary>
        /// Picks a new cursor colour index from 0 to 15 and converts it to a colour. Nothing is
        /// redrawn here: text already on screen keeps the indices stored in colorarray, and the new
        /// colour shows at the next blink and in text typed later. Paint repeats the same
        /// conversion from setcursorcolor, so both places give the same colour.
        /// </summary>
        private void ChangeCursorColor()
        {
           setcursorcolor = rand.Next(0, 16);
            
            if (setcursorcolor == 0)
            {
                cursorcolor = blackcolor;
            }
            
            if (setcursorcolor == 1)
            {
                cursorcolor = whitecolor;
            }
            
            if (setcursorcolor == 2)
            {
                cursorcolor = redcolor;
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
            
            pausecursor = 0;
            counter = 0;
        }
        
        
        /// <summary>
        /// Empties the grids and sends the cursor to the top-left cell, then queues a repaint. Each
        /// blank cell gets the background index as its colour, which does not show because the
        /// cells hold spaces.
        /// </summary>
        private void ClearScreen()
        {
            screenarray = new string [40, 25];
            colorarray = new string [40, 25];
            textx = starttextx;
            // (28, 30) is cell (0, 0): 28/14 - 2 = 0 and 30/15 - 2 = 0.
            texty = starttexty;
            
            for (int j = 0; j < 25; j++)
            {
                for (int i = 0; i < 40; i++)
                {
                    screenarray[i, j] = " ";
                    colorarray[i, j] = setbackgroundcolor.ToString();
                }
            }
            
            vindex = texty;
            
            // Invalidate only queues the repaint; Paint then draws the empty grids, and because
            // vindex is 30 rather than 0, it rests the cursor on row 0 instead of the default row
            // 6.
            this.Invalidate();
            
            pausecursor = 0;
            counter = 0;
        }

    }
}
