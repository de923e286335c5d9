/*
 * Checks the first game's rules by building a Form1 and driving it through Drive, which calls its
 * private tick and key handlers by reflection, then asserting positions, speeds, the title and
 * platform counts. Each test makes a fresh form in a using block, so one test's state cannot reach
 * the next. Platforms that must not interfere are pushed to Left -1000, out of the doodle's
 * horizontal reach. Game-over tests arm Answer before the tick that opens the modal dialog,
 * because that tick blocks until the dialog is answered.
 */
extern alias Game001;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Game001::DoodleJump_Projekt;
using Xunit;
using static Drive;

/// <summary> 001_DoodleJumpProjekt, through Form1 as its Program.Main creates it. </summary>
public class Game001Tests
{
    /// <summary>
    /// Single throws unless the form holds exactly one Doodle, and it is looked up again each time,
    /// so it finds the new doodle after a restart.
    /// </summary>
    static Doodle DoodleOf(Form1 form) => Of<Doodle>(form).Single();

    /// <summary> Moves every other platform out of the doodle's way, then ticks until the doodle jumps. </summary>
    static void FallOnto(Form1 form, Plattform plattform)
    {
        // Only the given platform stays in horizontal reach, so it is the only one the doodle can
        // land on.
        Of<Plattform>(form).Where(p => p != plattform).ToList().ForEach(p => p.Left = -1000);
        // Stops on the first tick that makes SpeedY negative, which is the bounce; the 100-tick
        // cap ends the loop if the doodle never lands.
        for (int i = 0; i < 100 && DoodleOf(form).SpeedY >= 0; i++) Tick(form);
    }

    [Fact]
    public void Start_OpensTheTitledWindowWithTheDoodleOverTheStartPlattform()
    {
        using (var form = new Form1())
        {
            Assert.Equal(("Doodle Jump, 0 Punkte", new Size(700, 1200)), (form.Text, form.ClientSize));
            var doodle = DoodleOf(form);
            var start = Of<Plattform>(form).Single(p => p.Location == new Point(303, 950));
            // The doodle must lie strictly inside the start platform's left and right edges and
            // wholly above its top.
            Assert.True(doodle.Left > start.Left && doodle.Right < start.Right && doodle.Bottom < start.Top);
            // Counts platforms whose Top lies strictly between 0 and 1200, the visible height of
            // the client area.
            Assert.Equal(12, Of<Plattform>(form).Count(p => p.Top > 0 && p.Top < 1200));
        }
    }

    [Fact]
    public void Jumping_TheDoodleFallsWithGravityAndBouncesOffThePlattformBelow()
    {
        using (var form = new Form1())
        {
            var doodle = DoodleOf(form);
            var start = Of<Plattform>(form).Single(p => p.Top == 950);
            Of<Plattform>(form).Where(p => p != start).ToList().ForEach(p => p.Left = -1000);
            Tick(form);
            Tick(form);
            // Two ticks from Top 720 leave the doodle one pixel lower and falling at 2 pixels per
            // tick.
            Assert.Equal((721, 2), (doodle.Top, doodle.SpeedY));
            FallOnto(form, start);
            Assert.Equal(-29, doodle.SpeedY);
            // Bottom + 30 in 950..977 means the doodle's bottom is 3 to 30 pixels above the
            // platform's top at 950 when the bounce is seen.
            Assert.InRange(doodle.Bottom + 30, 950, 977);
        }
    }

    [Fact]
    public void Steering_TabMovesTheDoodleLeftAndMRight()
    {
        using (var form = new Form1())
        {
            Key(form, Keys.Tab);
            // Tab moves 22 pixels left: 325 - 22 = 303.
            Assert.Equal(303, DoodleOf(form).Left);
            Key(form, Keys.M);
            Key(form, Keys.M);
            // Two presses of M move 22 pixels right each: 303 + 44 = 347.
            Assert.Equal(347, DoodleOf(form).Left);
        }
    }

    [Fact]
    public void Scrolling_RisingAboveTheUpperThirdMovesThePlattformsDownAndScoresAPoint()
    {
        using (var form = new Form1())
        {
            var start = Of<Plattform>(form).Single(p => p.Top == 950);
            DoodleOf(form).Top = 300;
            DoodleOf(form).SpeedY = -20;
            Tick(form);
            // From Top 300 rising at 20, one tick leaves the doodle at 400, moves the start
            // platform from 950 down to 970, and raises the score in the title to 1.
            Assert.Equal((400, 970, "Doodle Jump, 1 Punkte"), (DoodleOf(form).Top, start.Top, form.Text));
        }
    }

    [Fact]
    public void Spawning_FillsAboveAndClearsBelowWithFewerAndMoreSpecialPlattformsAsTheScoreGrows()
    {
        var low = ScrollWindows(0);
        var high = ScrollWindows(2250);
        // The higher score must spawn fewer platforms over the same ten windows, and a larger
        // share of them brown or blue.
        Assert.True(low.Count > high.Count);
        Assert.True(SpecialShare(low) < SpecialShare(high));
    }

    /// <summary>
    /// The double cast avoids integer division; an empty set would give NaN and fail both
    /// comparisons.
    /// </summary>
    static double SpecialShare(HashSet<Plattform> spawned) =>
        spawned.Count(p => p is BrownPlattform || p is BluePlattform) / (double)spawned.Count;

    /// <summary> Scrolls ten whole windows at the given score; gives the platforms spawned. </summary>
    static HashSet<Plattform> ScrollWindows(int score)
    {
        using (var form = new Form1())
        {
            // Set reaches Score through reflection on a non-public instance property.
            Set(form, "Score", score);
            var spawned = new HashSet<Plattform>();
            // Snapshot of the starting platforms, removed with Except so that only spawned ones
            // are counted.
            var start = Of<Plattform>(form);
            for (int i = 0; i < 10; i++)
            {
                // Each pass holds the doodle at Top 500 with no vertical speed, so the tick spawns
                // and clears platforms without a bounce or a game over.
                DoodleOf(form).Top = 500;
                DoodleOf(form).SpeedY = 0;
                Tick(form);
                Assert.DoesNotContain(Of<Plattform>(form), p => p.Top > 1200);
                Assert.Contains(Of<Plattform>(form), p => p.Top < 0);
                // The HashSet keeps each platform once, even if it is still present in later
                // passes.
                spawned.UnionWith(Of<Plattform>(form).Except(start));
                // Pushing every platform a full window down makes the next tick clear them all and
                // refill the view above.
                Of<Plattform>(form).ForEach(p => p.Top += 1200);
            }
            return spawned;
        }
    }

    [Fact]
    public void BrownPlattforms_BounceOnceAndAreGone()
    {
        using (var form = new Form1())
        {
            form.SpawnPlattforms(Color.Brown, 800);
            // Single makes the test fail unless the call added exactly one brown platform.
            var brown = Of<BrownPlattform>(form).Single();
            // Lining up its left edge with the doodle's puts the brown platform under the doodle.
            brown.Left = DoodleOf(form).Left;
            FallOnto(form, brown);
            Assert.Equal(-29, DoodleOf(form).SpeedY);
            // After bouncing the doodle, the brown platform must be gone from the form's controls.
            Assert.DoesNotContain(brown, Of<Plattform>(form));
        }
    }

    [Fact]
    public void BluePlattforms_SlideFivePixelsATick()
    {
        using (var form = new Form1())
        {
            form.SpawnPlattforms(Color.Blue, 100);
            var blue = Of<BluePlattform>(form).Single();
            blue.Left = 300;
            Tick(form);
            // One tick moves a blue platform 5 pixels: 300 to 305.
            Assert.Equal(305, blue.Left);
        }
    }

    [Fact]
    public void GameOver_YesStartsANewRoundAndKeepsTheHighscore()
    {
        using (var form = new Form1())
        {
            var doodle = DoodleOf(form);
            doodle.Top = 300;
            doodle.SpeedY = -20;
            // This tick scores one point first, so the highscore checked below is 1.
            Tick(form);
            // A Top of 1300 is below the 1200-pixel client area, and this is what ends the round
            // on the next tick.
            doodle.Top = 1300;
            // Armed before the tick, because the dialog is modal and the tick does not return
            // until the timer answers it.
            var caption = Answer(DialogResult.Yes);
            Tick(form);
            Assert.Equal(("VERLOREN", "Doodle Jump, 0 Punkte", 1), (caption(), form.Text, Get(form, "highscore")));
            // A new round creates a new Doodle instance at the designer's start point, with 12
            // platforms.
            Assert.NotSame(doodle, DoodleOf(form));
            Assert.Equal(new Point(325, 720), DoodleOf(form).Location);
            Assert.Equal(12, Of<Plattform>(form).Count);
        }
    }

    [Fact]
    public void GameOver_NoClosesTheWindow()
    {
        using (var form = new Form1())
        {
            // Shown first so that closing the form disposes it, which is what the assert checks.
            form.Show();
            DoodleOf(form).Top = 1300;
            Answer(DialogResult.No);
            Tick(form);
            Assert.True(form.IsDisposed);
        }
    }

    [Fact]
    public void Rules_CollisionCountsNoRiseFromBelowAndNoMiss()
    {
        var plattform = new Plattform(100, 500);
        var doodle = new Doodle { Left = 100, Top = 460, SpeedY = -5 };
        // The doodle overlaps the platform at 500, but it is rising at 5 per tick, so no collision
        // counts.
        Assert.False(plattform.CheckCollision(doodle));
        doodle.Top = 300;
        doodle.SpeedY = 5;
        // Falling at Top 300, the doodle is too far above the platform to count as hitting it.
        Assert.False(plattform.CheckCollision(doodle));
    }

    [Fact]
    public void Rules_SteeringStopsAtTheWindowEdges()
    {
        using (var form = new Form1())
        {
            DoodleOf(form).Left = 10;
            Key(form, Keys.Tab);
            // 10 - 22 would be negative, so the doodle is held at 0.
            Assert.Equal(0, DoodleOf(form).Left);
            DoodleOf(form).Left = 640;
            Key(form, Keys.M);
            // 640 + 22 would pass 650, which is 700 minus the doodle's 50-pixel width, so it stops
            // at 650.
            Assert.Equal(650, DoodleOf(form).Left);
        }
    }

    [Fact]
    public void Rules_BluePlattformsTurnAtTheWindowEdges()
    {
        using (var form = new Form1())
        {
            form.SpawnPlattforms(Color.Blue, 100);
            var blue = Of<BluePlattform>(form).Single();
            var lefts = new List<int>();
            blue.Left = 600;
            for (int i = 0; i < 4; i++)
            {
                if (i == 2) blue.Left = 3;
                Tick(form);
                lefts.Add(blue.Left);
            }
            // From 600 the platform moves right to 605 and then back to 600; placed at 3, it moves
            // left to -2 and then back to 3, so each turn shows as a step back the other way.
            Assert.Equal(new[] { 605, 600, -2, 3 }, lefts);
        }
    }
}
