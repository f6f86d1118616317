/*
 * xUnit facts run Program.Play on command lists and check the yielded lines or the cats left in
 * GameObject.scene. Play is lazy, so each Select lambda runs right after its command's frames and
 * sees the scene as of that line.
 */
using Xunit;

public class GameTests
{
    [Fact]
    public void Menu()
    {
        Assert.Equal(new[] { "TitleScene" }, Program.Play("quit start".Split()));
        Assert.Equal("TitleScene", Program.Play("start title esc start".Split()).Last());
    }

    [Fact]
    public void Countdown()
    {
        // "start" plays one frame, so lines[1] comes about 29.62 s in and lines[2] 10 s later.
        var lines = Program.Play("start 29.6 10".Split()).ToList();
        Assert.Matches("Time : 1s | cats: \\d+$", lines[1]);
        Assert.EndsWith("Time : 0s | cats: 0 | final Score : 0", lines[2]);
    }

    [Fact]
    public void CatWaves()
    {
        // seen.Add is true only on a cat's first sighting, so each line lists only cats new since
        // the previous step.
        var seen = new HashSet<CatController>();
        // 新しい猫のレイヤーと向き
        var spawns = Program.Play(Enumerable.Repeat("0.02", 1700).Prepend("start")).Select(line => (GameDirector.timer + 9) / 10 + ":"
            + string.Concat(Program.All<CatController>().Where(seen.Add).Select(cat => cat.gameObject.layer + (cat.transform.right.x > 0 ? ">" : "<"))));
        Assert.Equal(new HashSet<string> { "3:", "3:0>", "2:", "2:0>7<", "1:", "1:0>7<", "0:" }, spawns.ToHashSet());
    }

    [Fact]
    public void Cats()
    {
        Assert.EndsWith("Score : 1 | Time : 29s | cats: 0", Program.Play("start 1.6 click".Split()).Last());
        var cats = Program.Play("start 1.6 5".Split()).Select(line => Program.All<CatController>().ToList()).ToList();
        Assert.DoesNotContain(cats[1].Single(), cats[2]);
        Assert.True(cats[1].Single().transform.position.y < -10);
    }
}
