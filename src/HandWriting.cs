using System;
using System.Text;
using System.Windows.Forms;
using DallaZo;
using Lorvator.Logging;
using Microsoft.Ink;
using System.Drawing;
using System.Globalization;

namespace DallaZo
{
    public class HandWriting
    {
        // -------------------------------------------------------------------------------------------------------
        // -------------------------------------------------------------------------------------------------------
        //			  Utilities to check whether it is possible to recognize in a certain language

        private int languageId = 1033;


        public bool DoesRecognizerExist(CultureInfo Lang)
        {
            // The language is remembered as an LCID, and later calls to ReadFromPoints use it, so
            // this check also changes the recognition language even when it returns false.
            languageId = Lang.LCID;
            // Make sure that at least one recognizer exists on the machine
            Recognizers recognizers = new Recognizers();
            if (recognizers.Count > 0)

            {
                // For all recognizers we look for the requested language and try to make a small Ink object.
                // If the language is supported and the Ink object can be made then we have a working recognizer.

                foreach (Recognizer re in recognizers)
                {
                    
                    // An exception while reading one recognizer's languages is logged and the loop
                    // moves on to the next recognizer.
                    try
                    {
                        foreach (short lang in re.Languages)
                        {
                            if (lang == languageId)
                            {
                                try
                                {
                                    // Make ink and Delete it 
                                    Ink ink = new Ink();
                                    ink.Dispose();
                                    // Returns at the first recognizer that lists the language, so
                                    // later recognizers are never examined.
                                    return (true);
                                }
                                catch
                                {
                                    return (false);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        String ErrMsg = "Error HW:1110: " + e.ToString();
                        Trace.WriteLine(ErrMsg, false);
                    }
                }
                return false;
            }

            return false;
        }


        //------------------------------------------
        public String ReadFromPoints(Point[][] allStrokeInfo)
        {
            // Defaults to returning all alternates rather than only the top result.
            return ReadFromPoints(allStrokeInfo, true);
        }

        // -------------------------------------------------------------------------------------------------------
        // -------------------------------------------------------------------------------------------------------
        //
        // Read from Points - Returns the responses from an array of points
        //
        // -------------------------------------------------------------------------------------------------------
        // -------------------------------------------------------------------------------------------------------


        public String ReadFromPoints(Point[][] allStrokeInfo, Boolean alternatives)
        {
            // If the legacy runtime activation did not succeed, recognition returns an empty
            // string instead of running the analyzer, so callers cannot tell this case apart from
            // an empty result.
            if (!RuntimePolicyHelper.LegacyV2RuntimeEnabledSuccessfully)
            {
                return String.Empty;
            }

            Ink ink = new Ink();
            InkAnalyzer ia = new InkAnalyzer(ink, null);

            // Here we take all the array of stroke info and add it back to create the Ink()

            foreach (Point[] p in allStrokeInfo)
            {
                ink.CreateStroke(p);
            }
            ia.AddStrokes(ink.Strokes);
            // Uses the LCID stored by the last DoesRecognizerExist call, or 1033 if it was never
            // called.
            ia.SetStrokesLanguageId(ink.Strokes, languageId);

            // Analyze
            AnalysisStatus a = ia.Analyze();


            // Check for successful analysis - deal with failure
            if (a.Successful)
            {
                // Read word responses
                String output = "";

                if (!alternatives)
                {
                    // only return the top recognition result
                    output += ia.GetRecognizedString();
                }
                else
                {
                    AnalysisAlternateCollection aac = ia.GetAlternates();
                    foreach (AnalysisAlternate aa in aac)
                    {
                        if (output.Length > 0)
                        {
                            // Alternates are joined as "a}{b}{c" with no outer braces; an
                            // alternate whose text is empty adds no separator while output is
                            // still empty.
                            output += "}{";
                        }
                        output += aa.RecognizedString;
                    }
                   
                }
                
                // Release memory
                ia.Abort();
                ia.Dispose();
                ink.Dispose();

                return (output);
            }
            else
            {
                // The analyzer and the Ink object are released on both paths before the result is
                // built.
                ia.Abort();
                ia.Dispose();
                ink.Dispose();
                


                // Print out the reasons the analysis failed
                StringBuilder sb = new StringBuilder();
                if (a.Warnings.Count > 0)
                {
                   
                    foreach (AnalysisWarning awarn in a.Warnings)
                    {
                        // Warnings are separated by newlines, with none before the first or after
                        // the last.
                        if (sb.Length > 0) // for very first entry, we don't need a newline
                        {
                            sb.Append("\n");
                        }

                        sb.Append(awarn.WarningCode.ToString());
                    }

                    return ("Recognition Failed. Warnings:\n\n" + sb.ToString());
                }
                else
                {
                    // A failed analysis that carries no warnings still returns text, so callers
                    // must compare strings to detect failure.
                    return ("Recognition Failed (unknown reason).");
                }
            }
        }
    }
}
