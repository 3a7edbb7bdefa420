// Stand-in for the Tablet PC ink platform (Microsoft.Ink), which needs Windows: only the members HandWriting calls.
// One recogniser is installed, for LCIDs 1033 and 2057; each stroke is read as one character from its shape.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Microsoft.Ink
{
    public class Recognizer
    {
        public short[] Languages { get; } = { 1033, 2057 };
    }

    public class Recognizers : List<Recognizer>
    {
        public Recognizers()
        {
            Add(new Recognizer());
        }
    }

    public class Strokes : List<Point[]>
    {
    }

    public class Ink : IDisposable
    {
        public Strokes Strokes { get; } = new Strokes();

        public void CreateStroke(Point[] points)
        {
            Strokes.Add(points);
        }

        public void Dispose()
        {
        }
    }

    public enum AnalysisWarningCode
    {
        NoMatchingInkRecognizer
    }

    public class AnalysisWarning
    {
        public AnalysisWarningCode WarningCode { get; set; }
    }

    public class AnalysisStatus
    {
        public List<AnalysisWarning> Warnings { get; } = new List<AnalysisWarning>();

        public bool Successful => Warnings.Count == 0;
    }

    public class AnalysisAlternate
    {
        public String RecognizedString { get; set; }
    }

    public class AnalysisAlternateCollection : List<AnalysisAlternate>
    {
    }

    public class InkAnalyzer : IDisposable
    {
        private readonly List<Point[]> strokes = new List<Point[]>();
        private int languageId;

        public InkAnalyzer(Ink ink, object synchronizingObject)
        {
        }

        public void AddStrokes(Strokes strokes)
        {
            this.strokes.AddRange(strokes);
        }

        public void SetStrokesLanguageId(Strokes strokes, int languageId)
        {
            this.languageId = languageId;
        }

        public AnalysisStatus Analyze()
        {
            AnalysisStatus status = new AnalysisStatus();
            if (!new Recognizers().Any(r => r.Languages.Contains((short)languageId)))
            {
                status.Warnings.Add(new AnalysisWarning { WarningCode = AnalysisWarningCode.NoMatchingInkRecognizer });
            }
            return status;
        }

        public String GetRecognizedString()
        {
            return Reading(0);
        }

        public AnalysisAlternateCollection GetAlternates()
        {
            AnalysisAlternateCollection alternates = new AnalysisAlternateCollection();
            for (int k = 0; k < 3; k++)
            {
                alternates.Add(new AnalysisAlternate { RecognizedString = Reading(k) });
            }
            return alternates;
        }

        public void Abort()
        {
        }

        public void Dispose()
        {
        }

        // The k-th reading of each stroke, best first, joined in the order drawn.
        private String Reading(int k)
        {
            return String.Concat(strokes.Select(p => Readings(p)[k]));
        }

        // A loop's ends lie closer together than a quarter of its bounding box's larger side.
        private static String Readings(Point[] p)
        {
            int width = p.Max(q => q.X) - p.Min(q => q.X);
            int height = p.Max(q => q.Y) - p.Min(q => q.Y);
            Point first = p[0], last = p[p.Length - 1];
            if (4 * (Math.Abs(first.X - last.X) + Math.Abs(first.Y - last.Y)) < Math.Max(width, height))
            {
                return "o0O";
            }
            return height > width ? "l1I" : "-_~";
        }
    }
}
