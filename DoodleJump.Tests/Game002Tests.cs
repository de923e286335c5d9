/*
 * Checks the second game through its Form1, using the same reflection helpers. This game has its
 * own rules: the start platform is found by its Tag, the doodle wraps at the window edges, the A
 * and D keys also swap its picture, and blue platforms move by a third of SetVelocity on each
 * tick. Hidden platforms are not landed on, so the jump test shows the form.
 */
extern alias Game002;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Game002::DoodleJump_Projekt;
using Xunit;
using static Drive;

/// <summary> 002_DoodleJumpProjekt, through Form1 as its Program.Main creates it. </summary>
public class Game002Tests
{
    static Doodle DoodleOf(Form1 form) => Of<Doodle>(form).Single();

    /// <summary>
    /// The start platform is the one whose Tag is the string "startPlattform"; Single throws if
    /// there is none or more than one.
    /// </summary>
    static Plattform StartPlattformOf(Form1 form) => Of<Plattform>(form).Single(p => (string)p.Tag == "startPlattform");

    static BluePlattform SpawnBlue(Form1 form)
    {
        form.SpawnPlattforms(Color.Blue, 100);
        // Assumes the call adds exactly one blue platform, since Single throws otherwise.
        return Of<BluePlattform>(form).Single();
    }

    [Fact]
    public void Start_OpensWithTheDoodleAndTheStartPlattformAndFillsTheView()
    {
        using (var form = new Form1())
        {
            Assert.Equal(new Point(325, 720), DoodleOf(form).Location);
            // With a client height of 1200, the start platform sits at Top 1000.
            Assert.Equal(form.ClientSize.Height - 200, StartPlattformOf(form).Top);
            Assert.Equal((Color.White, 250), (StartPlattformOf(form).BackColor, StartPlattformOf(form).Left));
            Tick(form);
            // The first tick is what fills the view: 10 to 12 platforms, with at least one at or
            // above the top edge.
            Assert.InRange(Of<Plattform>(form).Count, 10, 12);
            Assert.Contains(Of<Plattform>(form), p => p.Top <= 0);
        }
    }

    [Fact]
    public void Jumping_TheDoodleFallsAndJumpsOffVisiblePlattformsOnly()
    {
        using (var form = new Form1())
        {
            // A control's Visible reads false while its form is not shown, and this test needs the
            // platforms to be visible.
            form.Show();
            var doodle = DoodleOf(form);
            var start = StartPlattformOf(form);
            Tick(form);
            // After one tick the doodle is still at Top 720 and falling at 1 pixel per tick.
            Assert.Equal((720, 1), (doodle.Top, doodle.SpeedY));
            Of<Plattform>(form).Where(p => p != start).ToList().ForEach(p => p.Top = -2000);
            // Putting the start platform 75 pixels left of the doodle keeps the doodle within its
            // 200-pixel width.
            start.Left = doodle.Left - 75;
            for (int i = 0; i < 100 && doodle.SpeedY >= 0; i++) Tick(form);
            // A bounce in this game sets SpeedY to -22.
            Assert.Equal(-22, doodle.SpeedY);
            start.Visible = false;
            // Once the platform is hidden, the doodle must fall through it; the loop ends when the
            // doodle passes the platform's top, or after 200 ticks.
            for (int i = 0; i < 200 && doodle.Top <= start.Top; i++) Tick(form);
            Assert.True(doodle.Top > start.Top);
        }
    }

    [Fact]
    public void Steering_DMovesRightAndALeftShowingTheirPictures()
    {
        using (var form = new Form1())
        {
            var doodle = DoodleOf(form);
            Key(form, Keys.D);
            // D moves 20 pixels right, 325 to 345, and sets the background to this doodle's own
            // right-facing image.
            Assert.Equal((345, doodle.DoodleRight), (doodle.Left, doodle.BackgroundImage));
            Key(form, Keys.A);
            Key(form, Keys.A);
            // Two presses of A move 40 pixels left, 345 to 305, and the background becomes the
            // left-facing image.
            Assert.Equal((305, doodle.DoodleLeft), (doodle.Left, doodle.BackgroundImage));
        }
    }

    [Fact]
    public void Scrolling_HighUpThePlattformsMoveDownByTheDoodlesSpeed()
    {
        using (var form = new Form1())
        {
            DoodleOf(form).Top = 300;
            DoodleOf(form).SpeedY = -10;
            Tick(form);
            // Rising at 10 while high up moves the start platform 10 pixels down, from 1000 to
            // 1010.
            Assert.Equal(1010, StartPlattformOf(form).Top);
        }
    }

    [Fact]
    public void Spawning_PlattformsAppearAboveAsTheViewScrollsAndGoBelowIt()
    {
        using (var form = new Form1())
        {
            var start = StartPlattformOf(form);
            Tick(form);
            var before = Of<Plattform>(form);
            // Pushing everything 300 pixels down puts the start platform at 1300, below the view.
            before.ForEach(p => p.Top += 300);
            Tick(form);
            Assert.DoesNotContain(start, Of<Plattform>(form));
            // The second tick must remove that platform and add new ones at or above the top edge.
            Assert.Contains(Of<Plattform>(form).Except(before), p => p.Top <= 0);
        }
    }

    [Fact]
    public void BluePlattforms_SlideAThirdOfSetVelocityATick()
    {
        using (var form = new Form1())
        {
            var blue = SpawnBlue(form);
            blue.Left = 300;
            Tick(form);
            // Checking SetVelocity >= 3 keeps the step from being zero; with 15 the step is 15 / 3
            // = 5, so the platform moves 300 to 305.
            Assert.True(blue.SetVelocity >= 3);
            Assert.Equal(300 + blue.SetVelocity / 3, blue.Left);
        }
    }

    [Fact]
    public void Rules_TheDoodleWrapsAroundAtTheWindowEdges()
    {
        using (var form = new Form1())
        {
            DoodleOf(form).Left = 690;
            Key(form, Keys.D);
            // 690 + 20 = 710 goes past the right edge, so the doodle wraps to 0.
            Assert.Equal(0, DoodleOf(form).Left);
            DoodleOf(form).Left = -35;
            Key(form, Keys.A);
            // -35 - 20 = -55 goes past the left edge, so the doodle wraps to 650.
            Assert.Equal(650, DoodleOf(form).Left);
        }
    }

    [Fact]
    public void Rules_CollisionNeedsAFallingOverlapWithTheDoodlesTopAboveThePlattform()
    {
        var plattform = new Plattform { Bounds = new Rectangle(100, 500, 200, 5) };
        var doodle = new Doodle { Bounds = new Rectangle(100, 502, 50, 50) };
        // The doodle's top at 502 lies below the platform's top at 500, so this overlap does not
        // count.
        Assert.False(plattform.CheckCollision(doodle));
        doodle.Top = 300;
        Assert.False(plattform.CheckCollision(doodle));
        doodle.Top = 460;
        doodle.SpeedY = -5;
        // At Top 460 the doodle overlaps the platform, but it is rising, so no collision counts.
        Assert.False(plattform.CheckCollision(doodle));
    }

    [Fact]
    public void Rules_BluePlattformsTurnOnlyOnceFullyOffOneSide()
    {
        using (var form = new Form1())
        {
            var blue = SpawnBlue(form);
            // Integer division: a SetVelocity of 15 gives a step of 5.
            int step = blue.SetVelocity / 3;
            var lefts = new List<int>();
            blue.Left = 700 - step;
            for (int i = 0; i < 6; i++)
            {
                if (i == 3) blue.Left = step - blue.Width;
                Tick(form);
                lefts.Add(blue.Left);
            }
            // The platform keeps moving right until its Left passes 700 and only then turns back;
            // on the left it turns only after reaching -Width - step, once it has fully left the
            // view.
            Assert.Equal(new[] { 700, 700 + step, 700, -blue.Width, -blue.Width - step, -blue.Width }, lefts);
        }
    }
}
