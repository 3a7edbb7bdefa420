using System.Drawing;
using System.Globalization;
using DallaZo;
using Xunit;

public class HandWritingTests
{
    private static readonly Point[][] Strokes =
    {
        new[] { new Point(10, 0), new Point(10, 40) },
        new[] { new Point(30, 20), new Point(40, 10), new Point(50, 20), new Point(40, 30), new Point(31, 21) },
        new[] { new Point(0, 50), new Point(30, 52) }
    };

    [Fact]
    public void DoesRecognizerExistOnlyForAnInstalledLanguage()
    {
        Assert.True(new HandWriting().DoesRecognizerExist(new CultureInfo("en-GB")));
        Assert.False(new HandWriting().DoesRecognizerExist(new CultureInfo("fr-FR")));
    }

    [Fact]
    public void ReadFromPointsWithoutAlternativesReturnsTheTopResult()
    {
        Assert.Equal("lo-", new HandWriting().ReadFromPoints(Strokes, false));
    }

    [Fact]
    public void ReadFromPointsJoinsTheAlternates()
    {
        HandWriting handWriting = new HandWriting();
        Assert.Equal("lo-}{10_}{IO~", handWriting.ReadFromPoints(Strokes));
        Assert.Equal("", handWriting.ReadFromPoints(new Point[0][]));
    }

    [Fact]
    public void ReadFromPointsInALanguageWithNoRecognizerReturnsTheWarnings()
    {
        HandWriting handWriting = new HandWriting();
        handWriting.DoesRecognizerExist(new CultureInfo("fr-FR"));
        Assert.Equal("Recognition Failed. Warnings:\n\nNoMatchingInkRecognizer", handWriting.ReadFromPoints(Strokes));
    }
}
