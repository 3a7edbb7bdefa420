using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DallaZo;

// Arguments: a language name, then each stroke as "x,y x,y ...".
class Program
{
    static void Main(string[] args)
    {
        Point[][] strokes = args.Skip(1)
            .Select(stroke => stroke.Split(' ').Select(point => point.Split(','))
                .Select(xy => new Point(int.Parse(xy[0]), int.Parse(xy[1]))).ToArray())
            .ToArray();
        HandWriting handWriting = new HandWriting();
        Console.WriteLine("Recognizer exists: " + handWriting.DoesRecognizerExist(new CultureInfo(args[0])));
        Console.WriteLine("Top result: " + handWriting.ReadFromPoints(strokes, false));
        Console.WriteLine("Alternates: " + handWriting.ReadFromPoints(strokes));
    }
}
