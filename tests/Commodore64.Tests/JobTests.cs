using System;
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

        static void AssertCursorHandedBack(Screen screen)
        {
            Assert.AreEqual(0, screen.Get<int>("pausecursor"));
            Assert.AreEqual(0, screen.Get<int>("counter"));
        }

        /// <summary>Runs a scene that types at the cursor and checks the rows it leaves.</summary>
        static void AssertTyped(Screen screen, string scene, params string[] expected)
        {
            AssertTyped(screen, scene, () => expected);
        }

        static void AssertTyped(Screen screen, string scene, Func<string[]> rowsAfterwards)
        {
            int row = screen.Get<int>("texty") / 15 - 2;
            screen.Run(scene);
            string[] expected = rowsAfterwards();
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.AreEqual(expected[i], screen.Row(row + i), scene + ", row " + (row + i));
            }
            Assert.AreEqual(28, screen.Get<int>("textx"), scene);
            Assert.AreEqual((row + expected.Length + 2) * 15, screen.Get<int>("vindex"), scene);
            AssertCursorHandedBack(screen);
        }

        /// <summary>Runs a colour scene and checks that it typed the colour number it set.</summary>
        static void AssertPoke(Screen screen, string scene, string address, string colour)
        {
            AssertTyped(screen, scene, () => new[] { "POKE " + address + "," + screen.Get<int>(colour), "", Ready });
        }

        static Random SeededFor(Func<Random, bool> firstDraws)
        {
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
            using (var screen = new Screen(keepTimer: true))
            {
                Assert.AreEqual("CBM64V1.2", screen.Form.Text);
                AssertStartUpScreen(screen);
                Assert.AreEqual(120, screen.Get<int>("texty"), "the cursor is on row 6");
                Assert.IsTrue(screen.Get<System.Windows.Forms.Timer>("mainTimer").Enabled);
            }
        }

        [Test]
        public void ChangeBorderColor1KeepsTheSpaceForAOneDigitColour()
        {
            using (var screen = new Screen())
            {
                screen.Set("rand", SeededFor(r => r.Next(0, 16) < 10));
                AssertPoke(screen, "ChangeBorderColor1", "53280", "setbordercolor");
            }
        }

        [Test]
        public void ClosingTheWindowStopsTheTimerAndEndsTheLoop()
        {
            var screen = new Screen(keepTimer: true);
            var timer = screen.Get<System.Windows.Forms.Timer>("mainTimer");
            screen.Ui(screen.Form.Close);
            Assert.IsTrue(screen.Ended(5000), "Application.Run returned");
            Assert.IsFalse(timer.Enabled);
        }
    }
}
