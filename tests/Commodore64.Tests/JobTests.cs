/*
 * Drives the main window's scenes through the Screen helper and checks what each one leaves in the
 * character grid, the colour fields and the cursor fields. Each test builds its own Screen, with
 * the timer stopped unless the test needs it. A test either runs a scene to its end or starts it
 * and polls for the screens it passes through. Scenes that share a Screen stack their output
 * downwards, so AssertTyped reads the cursor row before each run and places the expected rows from
 * there. Tests that need a given random draw put in a Random whose seed SeededFor has chosen.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using NUnit.Framework;

namespace Commodore64.Tests
{
    /// <summary>One test for each job of shared/JOBS.md, then the faults the jobs rest on.</summary>
    [TestFixture]
    public class JobTests
    {
        const string Banner = "    **** COMMODORE 64 BASIC V2 ****";
        const string Ready = "READY.";
        static readonly string Ball = ((char)0xEE51).ToString();
        static readonly string Heart = ((char)0xEED3).ToString();

        /// <summary>
        /// Checks the state a reset must restore: the banner, the free-memory line, the prompt with
        /// an empty row under it, the start-up colour numbers and a vindex of 0.
        /// </summary>
        static void AssertStartUpScreen(Screen screen)
        {
            Assert.AreEqual(Banner, screen.Row(1));
            Assert.AreEqual(" 64K RAM SYSTEM  38911 BASIC BYTES FREE", screen.Row(3));
            Assert.AreEqual(Ready, screen.Row(5));
            Assert.AreEqual("", screen.Row(6));
            Assert.AreEqual(6, screen.Get<int>("setbackgroundcolor"));
            Assert.AreEqual(14, screen.Get<int>("setbordercolor"));
            Assert.AreEqual(14, screen.Get<int>("setcursorcolor"));
            Assert.AreEqual(0, screen.Get<int>("vindex"));
        }

        /// <summary>
        /// A finished scene must clear pausecursor so that Tick blinks the cursor again, and must
        /// put counter back to 0, the count that Tick advances towards counterindex before it
        /// starts a scene.
        /// </summary>
        static void AssertCursorHandedBack(Screen screen)
        {
            Assert.AreEqual(0, screen.Get<int>("pausecursor"));
            Assert.AreEqual(0, screen.Get<int>("counter"));
        }

        /// <summary>Waits for a longer scene to end and checks that it ended on the start-up screen.</summary>
        static void AssertEndsOnStartUpScreen(Screen screen, Task run, string scene)
        {
            screen.End(run, scene);
            AssertStartUpScreen(screen);
            AssertCursorHandedBack(screen);
        }

        /// <summary>Runs a scene that types at the cursor and checks the rows it leaves.</summary>
        static void AssertTyped(Screen screen, string scene, params string[] expected)
        {
            // The rows are known before the run, so they go in as a lambda that returns them
            // unchanged.
            AssertTyped(screen, scene, () => expected);
        }

        /// <summary>
        /// Used directly when an expected row depends on a value the scene sets, since the function
        /// is only called after the scene has ended.
        /// </summary>
        static void AssertTyped(Screen screen, string scene, Func<string[]> rowsAfterwards)
        {
            // texty counts 15 pixels per text row and sits two rows below the grid row, so the
            // start-up value 120 gives 120 / 15 - 2 = row 6, the row just under the prompt.
            int row = screen.Get<int>("texty") / 15 - 2;
            screen.Run(scene);
            string[] expected = rowsAfterwards();
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.AreEqual(expected[i], screen.Row(row + i), scene + ", row " + (row + i));
            }
            // vindex uses the same scale and must point at the row just past the last expected
            // one: starting on row 6 with four expected rows gives (6 + 4 + 2) * 15 = 180.
            Assert.AreEqual((row + expected.Length + 2) * 15, screen.Get<int>("vindex"), scene);
            AssertCursorHandedBack(screen);
        }

        /// <summary>Runs a colour scene and checks that it typed the colour number it set.</summary>
        static void AssertPoke(Screen screen, string scene, string address, string colour)
        {
            // The colour field is read inside the lambda, after the run, because the scene picks
            // the new number itself; with a border of 5 the first expected row is POKE 53280,5.
            AssertTyped(screen, scene, () => new[] { "POKE " + address + "," + screen.Get<int>(colour), "", Ready });
        }

        static Random SeededFor(Func<Random, bool> firstDraws)
        {
            // Tries seeds 0, 1, 2 and so on until the predicate accepts the first draws of a fresh
            // Random, then returns a new Random with that seed, so the scene gets those same draws
            // from the start. The predicate must draw with the same bounds and in the same order
            // as the scene, and the loop only ends when some seed qualifies.
            int seed = 0;
            while (!firstDraws(new Random(seed)))
            {
                seed++;
            }
            return new Random(seed);
        }

        [Test]
        public void StartUpScreenShowsTheBannerAndRunsTheTimer()
        {
            // keepTimer leaves mainTimer running because this test checks that it is enabled.
            using (var screen = new Screen(keepTimer: true))
            {
                Assert.AreEqual("CBM64V1.2", screen.Form.Text);
                AssertStartUpScreen(screen);
                Assert.AreEqual(120, screen.Get<int>("texty"), "the cursor is on row 6");
                Assert.IsTrue(screen.Get<System.Windows.Forms.Timer>("mainTimer").Enabled);
            }
        }

        [Test]
        public void SchedulerStartsAnotherSceneOnTimeAndResetsAtRow22()
        {
            using (var screen = new Screen())
            {
                // The first pick repeats the last scene and is drawn again; the second is 4.
                int last = -1;
                screen.Set("rand", SeededFor(r => (last = r.Next(0, 30)) != 4 && r.Next(0, 30) == 4));
                screen.Set("selectmoduleold", last);
                // Counter is set one tick short of counterindex, so the single Tick below is the
                // one that starts a scene.
                screen.Set("counter", screen.Get<int>("counterindex") - 1);
                screen.Tick();
                // Tick hands the scene to another thread and returns, so the scene is still
                // running and holds the cursor.
                Assert.AreEqual(1, screen.Get<int>("pausecursor"));
                // A repaint while the scene types, as when the window is uncovered, leaves its cursor.
                Assert.IsTrue(screen.WaitFor(() => screen.Row(6).Length > 3));
                screen.Ui(screen.Form.Refresh);
                // The scene has ended once both cursor fields are handed back.
                Assert.IsTrue(screen.WaitFor(() => screen.Get<int>("pausecursor") == 0 && screen.Get<int>("counter") == 0));
                Assert.AreEqual("PRINT \"HELLO WORLD\"", screen.Row(6));
                Assert.AreEqual(4, screen.Get<int>("selectmoduleold"), "the scene started is the last one now");

                // Both cursor positions at 360 mean row 360 / 15 - 2 = 22. The checks follow Tick
                // directly, so the reset at that row must be complete when Tick returns rather
                // than running as a scene.
                screen.Set("texty", 360);
                screen.Set("vindex", 360);
                screen.Set("counter", screen.Get<int>("counterindex") - 1);
                screen.Tick();
                AssertStartUpScreen(screen);
                AssertCursorHandedBack(screen);
            }
        }

        [Test]
        public void TickBlinksTheCursorOnlyWhileNoSceneRuns()
        {
            using (var screen = new Screen())
            {
                // Whatever the blink state is at the start, one tick must flip it.
                int blink = screen.Get<int>("drawcursor");
                screen.Set("counter", 0);
                screen.Tick();
                Assert.AreEqual(1 - blink, screen.Get<int>("drawcursor"));
                Assert.AreEqual(1, screen.Get<int>("counter"));
                Assert.AreEqual(0, screen.Get<int>("pausecursor"), "no scene before counterindex");

                // With a scene marked as running, the tick still counts but leaves the blink state
                // where the first tick put it.
                screen.Set("pausecursor", 1);
                screen.Tick();
                Assert.AreEqual(1 - blink, screen.Get<int>("drawcursor"));
                Assert.AreEqual(2, screen.Get<int>("counter"));
            }
        }

        [Test]
        public void ColourCommandsPokeTheNewColours()
        {
            using (var screen = new Screen())
            {
                // A random cursor colour may repeat the start-up value 14, which would hide
                // whether the new colour is used, so the scene is rerun until the colour differs.
                do
                {
                    screen.Run("ChangeCursorColor");
                }
                while (screen.Get<int>("setcursorcolor") == 14);
                AssertCursorHandedBack(screen);
                string cursor = screen.Get<int>("setcursorcolor").ToString();

                AssertPoke(screen, "ChangeBorderColor", "53280", "setbordercolor");
                // colorarray is indexed like screenarray, column first, so this is the first cell
                // of row 6; it must hold the cursor colour picked above, as text.
                Assert.AreEqual(cursor, screen.Get<string[,]>("colorarray")[0, 6], "typed in the new cursor colour");

                int background = screen.Get<int>("setbackgroundcolor");
                AssertPoke(screen, "ChangeBackgroundColor", "53281", "setbackgroundcolor");
                // The scene must pick a background other than the current one.
                Assert.AreNotEqual(background, screen.Get<int>("setbackgroundcolor"));

                // A first draw of 10 or more makes ChangeBorderColor1 type a two-digit colour; the
                // next test covers one digit. ChangeBorderColor2 then draws from the same
                // generator.
                screen.Set("rand", SeededFor(r => r.Next(0, 16) >= 10));
                AssertPoke(screen, "ChangeBorderColor1", "53280", "setbordercolor");
                AssertPoke(screen, "ChangeBorderColor2", "53280", "setbordercolor");

                background = screen.Get<int>("setbackgroundcolor");
                AssertPoke(screen, "ChangeBackgroundColor2", "53281", "setbackgroundcolor");
                Assert.AreNotEqual(background, screen.Get<int>("setbackgroundcolor"));
            }
        }

        [Test]
        public void ChangeBorderColor1KeepsTheSpaceForAOneDigitColour()
        {
            using (var screen = new Screen())
            {
                // A first draw below 10 gives a one-digit colour. The expected row has the digit
                // straight after the comma, and Row trims trailing blanks, so only a gap inside
                // the line fails the check.
                screen.Set("rand", SeededFor(r => r.Next(0, 16) < 10));
                AssertPoke(screen, "ChangeBorderColor1", "53280", "setbordercolor");
            }
        }

        [Test]
        public void PrintCommandsTypeTheLineAndItsOutput()
        {
            using (var screen = new Screen())
            {
                // All three scenes share one Screen, so each types below the previous prompt.
                AssertTyped(screen, "PrintHelloWorld", "PRINT \"HELLO WORLD\"", "HELLO WORLD", "", Ready);
                AssertTyped(screen, "PrintName", "PRINT \"CBM64 BY JOHN SAMPLE V1.2\"", "CBM64 BY JOHN SAMPLE V1.2", "", Ready);
                AssertTyped(screen, "PrintSuggestions", "PRINT \"COMMENTS: JSAMPLE@MAIL.EXAMPLE\"", "COMMENTS: JSAMPLE@MAIL.EXAMPLE", "", Ready);
            }
            // A fresh Screen, so these scenes start again from row 6.
            using (var screen = new Screen())
            {
                // Each variant must end with the same lines as PrintHelloWorld.
                foreach (string scene in new[] { "PrintHelloWorldE", "PrintHelloWorldE1", "PrintHelloWorldE2" })
                {
                    AssertTyped(screen, scene, "PRINT \"HELLO WORLD\"", "HELLO WORLD", "", Ready);
                }
            }
        }

        [Test]
        public void DiskCommandsTypeTheirOpenLine()
        {
            using (var screen = new Screen())
            {
                AssertTyped(screen, "FormatDisk", "OPEN 15,8,15,\"N:MYDISK,01\":CLOSE 15", "", Ready);
                AssertTyped(screen, "ValidateDisk", "OPEN 15,8,15,\"V\":CLOSE 15", "", Ready);
                AssertTyped(screen, "InitDisk", "OPEN 15,8,15,\"I\":CLOSE 15", "", Ready);
                // This variant keeps the lower-case disk name in the typed line.
                AssertTyped(screen, "FormatDiskE1", "OPEN 15,8,15,\"N:MyDisk,01\":CLOSE 15", "", Ready);
            }
            using (var screen = new Screen())
            {
                AssertTyped(screen, "RenameFile", "OPEN 15,8,15,\"R:SRC1=SRC2\":CLOSE 15", "", Ready);
                AssertTyped(screen, "DupFile", "OPEN 15,8,15,\"D:SRC1=SRC2\":CLOSE 15", "", Ready);
                AssertTyped(screen, "DelFile", "OPEN 15,8,15,\"S:SRC3\":CLOSE 15", "", Ready);
            }
        }

        [Test]
        public void BallCommandsPutTheBallInTheCorner()
        {
            using (var screen = new Screen())
            {
                foreach (string scene in new[] { "DrawBall1", "DrawBall2", "DrawBall3", "DrawBall4" })
                {
                    // The top-left cell is blanked first, so each scene must write it again for
                    // the check to pass.
                    screen.Get<string[,]>("screenarray")[0, 0] = " ";
                    AssertTyped(screen, scene, "POKE 1024,81", "", Ready);
                    Assert.AreEqual(Ball, screen.Get<string[,]>("screenarray")[0, 0], scene);
                }
            }
        }

        [Test]
        public void PatternProgramsAreTypedRunAndReset()
        {
            using (var screen = new Screen())
            {
                foreach (string scene in new[] { "DrawBalls", "DrawBallsE1" })
                {
                    // The scene is started rather than run, so the program text can be read while
                    // the scene is still showing it.
                    var run = screen.Start(scene);
                    // With RUN on row 5, the five program lines sit on rows 0 to 4 and are read at
                    // once, before the scene moves on.
                    Assert.IsTrue(screen.WaitFor(() => screen.Row(5) == "RUN"), scene);
                    string[] program = screen.Rows(5);
                    Assert.AreEqual("10 PRINT \"" + Heart + "\"", program[0], scene);
                    Assert.AreEqual("20 FOR T = 1024 TO 2023", program[1], scene);
                    StringAssert.StartsWith("30 POKE T, ", program[2], scene);
                    Assert.AreEqual("40 NEXT T", program[3], scene);
                    Assert.AreEqual("50 GOTO 20", program[4], scene);
                    // Each scene in the loop must leave the start-up screen, because the next one
                    // starts from it.
                    AssertEndsOnStartUpScreen(screen, run, scene);
                }
            }
        }

        [Test]
        public void DirectoryListingLoadsTheDemoPictures()
        {
            using (var screen = new Screen())
            {
                var run = screen.Start("GetDir");
                string[] pictures = { "sachs1pictureBox", "sachs2pictureBox", "sachs3pictureBox", "sachs5pictureBox" };
                foreach (string picture in pictures)
                {
                    // The pictures are awaited in this order, each with its own time limit, while
                    // the scene goes on.
                    Assert.IsTrue(screen.WaitFor(() => screen.Get<PictureBox>(picture).Visible), picture);
                }
                // The listing is read once the last picture shows; rows 1 and 6 are not checked,
                // and row 7 only by its start.
                string[] listing = screen.Rows(13);
                Assert.AreEqual("LOAD\"$\",8", listing[0]);
                Assert.AreEqual("SEARCHING FOR $", listing[2]);
                Assert.AreEqual("LOADING", listing[3]);
                Assert.AreEqual(Ready, listing[4]);
                Assert.AreEqual("LIST", listing[5]);
                StringAssert.StartsWith("0 ", listing[7]);
                Assert.AreEqual("1    \"DEMO LOADER\"    PRG", listing[8]);
                Assert.AreEqual("51   \"DEMO\"           PRG", listing[9]);
                Assert.AreEqual("205 BLOCKS FREE.", listing[10]);
                Assert.AreEqual(Ready, listing[11]);
                Assert.AreEqual("LOAD\"*\",8,1", listing[12]);
                AssertEndsOnStartUpScreen(screen, run, "GetDir");
                // Ending the scene must also hide every picture again.
                foreach (string picture in pictures)
                {
                    Assert.IsFalse(screen.Get<PictureBox>(picture).Visible, picture);
                }
            }
        }

        [Test]
        public void GeosBootsToTheDesktopAndCrashes()
        {
            using (var screen = new Screen())
            {
                PictureBox desktop = screen.Get<PictureBox>("geos1pictureBox");
                PictureBox mouse = screen.Get<PictureBox>("geosmousepictureBox");
                PictureBox crash = screen.Get<PictureBox>("geos2pictureBox");
                // The pointer's place is kept so the test can check that the scene puts it back.
                Point start = mouse.Location;
                var run = screen.Start("LoadGeos");
                Assert.IsTrue(screen.WaitFor(() => desktop.Visible));
                string[] listing = screen.Rows(13);
                Assert.AreEqual("LOAD\"$\",8", listing[0]);
                Assert.AreEqual("1    \"GEOS\"           PRG", listing[8]);
                Assert.AreEqual("51   \"GEOSV2\"         PRG", listing[9]);
                Assert.AreEqual("5 BLOCKS FREE.", listing[10]);
                Assert.AreEqual("LOAD\"GEOS\",8,1", listing[12]);
                StringAssert.StartsWith("BOOTING GEOS ...", listing[7]);
                // Only a drop of exactly 136 pixels on Y satisfies the wait.
                Assert.IsTrue(screen.WaitFor(() => mouse.Visible && mouse.Location.Y == start.Y + 136), "the pointer moves down 136 px");
                Assert.IsTrue(screen.WaitFor(() => crash.Visible));
                AssertEndsOnStartUpScreen(screen, run, "LoadGeos");
                Assert.IsFalse(desktop.Visible || mouse.Visible || crash.Visible);
                // With the place restored, a later run of the scene starts from the same spot.
                Assert.AreEqual(start, mouse.Location, "the pointer is back at its start place");
            }
        }

        [Test]
        public void EmulatorLoadEndsInBootErrorAndReset()
        {
            using (var screen = new Screen())
            {
                // A background other than the start-up 6, so the final check proves the scene
                // restores the colours itself.
                screen.Set("setbackgroundcolor", 2);
                var run = screen.Start("AtariEmu");
                Assert.IsTrue(screen.WaitFor(() => screen.Row(6) == "LOAD\"ATARIEMU\",8,1"));
                // Row 1 held the banner, so an empty row 1 shows the wipe.
                Assert.IsTrue(screen.WaitFor(() => screen.Row(1) == ""), "the screen is wiped for the error");
                AssertEndsOnStartUpScreen(screen, run, "AtariEmu");
            }
        }

        [Test]
        public void C128ModeShowsItsBannerAndGoesBack()
        {
            using (var screen = new Screen())
            {
                var run = screen.Start("C128");
                Assert.IsTrue(screen.WaitFor(() => screen.Row(6) == "GO128" && screen.Row(7) == "ARE YOU SURE?Y"));
                // The colour numbers of the second mode are checked while its screen is up.
                Assert.IsTrue(screen.WaitFor(() => screen.Row(1) == " COMMODORE BASIC V7.0 122365 BYTES FREE" && screen.Row(6) == Ready));
                Assert.AreEqual(11, screen.Get<int>("setbackgroundcolor"));
                Assert.AreEqual(13, screen.Get<int>("setbordercolor"));
                Assert.IsTrue(screen.WaitFor(() => screen.Row(7) == "SYS 32800,123,45,6"));
                // The return command appears on rows 15 and 16, below the lines typed before it.
                Assert.IsTrue(screen.WaitFor(() => screen.Row(15) == "GO64" && screen.Row(16) == "ARE YOU SURE?Y"));
                AssertEndsOnStartUpScreen(screen, run, "C128");
            }
        }

        [Test]
        public void ResetRestoresTheStartUpScreen()
        {
            using (var screen = new Screen())
            {
                // Every field the start-up check covers is disturbed first, so the scene must
                // restore each one: the colours, the cell under the prompt and vindex 135, which
                // is row 135 / 15 - 2 = 7.
                screen.Set("setbackgroundcolor", 0);
                screen.Set("setbordercolor", 1);
                screen.Set("setcursorcolor", 2);
                screen.Get<string[,]>("screenarray")[0, 6] = "X";
                screen.Set("vindex", 135);
                // The start time is taken before Start, so the measured time covers the whole
                // scene and the wait for it.
                DateTime start = DateTime.Now;
                AssertEndsOnStartUpScreen(screen, screen.Start("Reset64"), "Reset64");
                Assert.GreaterOrEqual((DateTime.Now - start).TotalSeconds, 5, "the covered screen is held 5 s");
            }
        }

        [Test]
        public void ClosingTheWindowStopsTheTimerAndEndsTheLoop()
        {
            // keepTimer leaves the timer on, so the check below shows that closing turned it off.
            var screen = new Screen(keepTimer: true);
            var timer = screen.Get<System.Windows.Forms.Timer>("mainTimer");
            screen.Ui(screen.Form.Close);
            // Ended joins the loop thread, which only finishes when Application.Run returns after
            // the form closes.
            Assert.IsTrue(screen.Ended(5000), "Application.Run returned");
            Assert.IsFalse(timer.Enabled);
        }
    }
}
