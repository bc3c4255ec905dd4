/*
 * Shows hover help for the expression builder's buttons and checks "left = right" assignment text
 * before use. Each MouseEnter handler sets tt.ToolTipTitle to a syntax string and then calls
 * tt.Show with a description anchored to the hovered button. The statistics and surface buttons
 * each share one handler, which makes two lookups in two lazily built dictionaries: button to
 * function name, then function name to description. The assignment check tests the '=' and the
 * left side itself, hands the right side to bExpressionIsWellFormed, and shifts any error span
 * back into the coordinates of the whole assignment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Ixritra.GX.Controls;
using static Ixritra.GX.Controls.Helpers.TranslateForm;

namespace Ixritra.GX.MathExpressionBuilder
{
    public partial class MathExpressionBuilder : BaseForm
    {
        #region Button MouseEnter Events
        /// <summary>
        /// Every handler in this region does the same two steps: it assigns the title first, so the
        /// tip that Show then displays carries it, and then it passes the description and the
        /// button the tip is positioned against.
        /// </summary>
        private void btnSqrt_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("");
            tt.Show(_("Square Root"), btnSqrt);
        }

        private void btnTan_MouseEnter(object sender, EventArgs e)
        {
            // The title gives the call form with its argument placeholder, and the description
            // passed to Show names the function in words.
            tt.ToolTipTitle = _n("tan(x)");
            tt.Show(_("Tangent"), btnTan);
        }

        private void btnTanh_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("tanh(x)");
            tt.Show(_("Hyperbolic Tangent"), btnTanh);
        }

        private void btnTime_MouseEnter(object sender, EventArgs e)
        {
            // The title's three arguments line up with the hours, minutes and seconds named in the
            // description.
            tt.ToolTipTitle = _n("time(hour,minute,second)");
            tt.Show(_("Convert (Hours,Minutes,Seconds) to Fractional Time"), btnTime);
        }

        private void btnTimeFromLong_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("time_from_long(days)");
            tt.Show(_("Convert Exact SecondTime to Fractional time"), btnTimeFromLong);
        }

        private void btnTimeFromSeconds_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("time_from_seconds(days)");
            tt.Show(_("Convert Fractional SecondTime to Fractional time"), btnTimeFromSeconds);
        }

        private void btnTimeHour_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("time_hour(fractional time)");
            tt.Show(_("Extract Hour from Fractional Time"), btnTimeHour);
        }

        private void btnTimeMin_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("time_min(fractional time)");
            tt.Show(_("Extract Minute from Fractional Time"), btnTimeMin);
        }

        private void btnTimeSec_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("time_sec(fractional time)");
            tt.Show(_("Extract Second from Fractional Time"), btnTimeSec);
        }

        private void btnTimeToLong_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("time_to_long(fractional time)");
            tt.Show(_("Convert Fractional time to Exact SecondTime"), btnTimeToLong);
        }

        private void btnTimeToSeconds_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("time_to_seconds(fractional time)");
            tt.Show(_("Convert Fractional Time to Fractional SecondTime"), btnTimeToSeconds);
        }

        private void btnTrueFalse1_MouseEnter(object sender, EventArgs e)
        {
            // The title sketches the conditional form: a condition, then the value when true, then
            // the value when false.
            tt.ToolTipTitle = _n("()?():()");
            tt.Show(_("If/Then/Else Statement"), btnTrueFalse1);
        }

        private void btnWindow_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("window(exp,Min,Max)");
            tt.Show(_("Dummy Data Outside of Range"), btnWindow);
        }

        private void btnRandBetween_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("randbetween(Min,Max)");
            tt.Show(_("Generate random number within range"), btnRandBetween);
        }

        private void btnAddVoxel_MouseEnter(object sender, EventArgs e)
        {
            // The buttons that add items to the expression assign a literal title rather than a
            // syntax string, so only their description identifies them.
            tt.ToolTipTitle = "";
            tt.Show(_("Add Voxel to Expression"), btnAddVoxel);
        }

        private void btnAddGrid_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = "";
            tt.Show(_("Add Grid to Expression"), btnAddGrid);
        }

        private void btnAddChannel_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = "";
            tt.Show(_("Add Channel to Expression"), btnAddChannel);
        }

        private void btnAddSurface_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = "";
            tt.Show(_("Add Surface to Expression"), btnAddSurface);
        }

        private void btnSubstr_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("substr(str,start,chars)");
            tt.Show(_("Retrieve Substring from a String"), btnSubstr);
        }

        private void btnStrlen_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("strlen(x)");
            tt.Show(_("Length of Character String"), btnStrlen);
        }

        private void btnFindstr_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("");
            tt.Show(_("Offset of a Substring"), btnFindstr);
        }

        private void btnCatStr_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("catstr(str1,str2)");
            tt.Show(_("Concatenate two strings"), btnCatStr);
        }

        private void btnStrCmp_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("");
            // The embedded \r\n splits the description across two lines in the tip. The two
            // literals are joined into one string before being passed to _.
            tt.Show(_(
                "Case sensitive comparison of two strings. Returns 0 if equal,\r\n" +
                "<0 if str1 is less than str2 and >0 if greater."), btnStrCmp);
        }

        private void btnStrNCmp_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("");
            tt.Show(_(
                "Case sensitive comparison of two strings up to N characters. Returns 0 if equal,\r\n" +
                "<0 if str1 is less than str2 and >0 if greater."), btnStrNCmp);
        }

        private void btnStrICmp_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("stricmp(str1,str2)");
            tt.Show(_(
                "Case insensitive comparison of two strings. Returns 0 if equal,\r\n" +
                "<0 if str1 is less than str2 and >0 if greater."), btnStrICmp);
        }

        private void btnStrNICmp_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n("strnicmp(str1,str2,N)");
            tt.Show(_(
                "Case insensitive comparison of two strings up to N characters. Returns 0 if equal,\r\n" +
                "<0 if str1 is less than str2 and >0 if greater."), btnStrNICmp);
        }

        private void btnClear_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = "";
            tt.Show(_("Clear the Expression box"), btnClear);
        }

        private void btnCollapse_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = "";
            tt.Show(_("Show/hide operator buttons"), btnCollapse);
        }

        /*** At, Offset, etc ****/
        private void btnAt_MouseEnter(object sender, EventArgs e)
        {
            // Titles in this group start with a dot, which shows the suffix form applied after a
            // channel rather than a free-standing function call.
            tt.ToolTipTitle = _n(".at(fid)");
            tt.Show(_("Returns value of channel at a specific fiducial in current line."), btnAt);
        }

        private void btnFirst_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n(".first");
            tt.Show(_("Returns first value of channel in current line."), btnFirst);
        }

        private void btnLast_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n(".last");
            tt.Show(_("Returns last value of channel in current line."), btnLast);
        }

        private void btnOffset_MouseEnter(object sender, EventArgs e)
        {
            tt.ToolTipTitle = _n(".offset(fid)");
            tt.Show(_("Returns value of channel offset by the specified number of fiducials in current line."), btnOffset);
        }
        #endregion

        /// <summary>
        /// Builds the map from each statistics button to its function name on the first read,
        /// caches it in statsButtonFuncDict and returns that same instance afterwards. It is built
        /// here rather than in a field initializer because the entries reference the button
        /// instance fields, which a field initializer cannot use.
        /// </summary>
        private Dictionary<Button, string> StatsButtonFunctionDict
        {
            get
            {
                // This is null only before the first read. Nothing in this file resets it, so the
                // map is built once per form instance.
                if (statsButtonFuncDict == null)
                {
                    statsButtonFuncDict = new Dictionary<Button, string>
                    {
                        {btnStMin, _n("min") },
                        {btnStMax, _n("max") },
                        {btnStMean, _n("mean") },
                        {btnStRange, _n("range") },
                        {btnStSum, _n("sum") },
                        {btnStSum2, _n("sum2") },
                        {btnStSum3, _n("sum3") },
                        {btnStSum4, _n("sum4") },
                        {btnStVariance, _n("variance") },
                        {btnStStdDev, _n("stddev") },
                        {btnStStdErr, _n("stderr") },
                        {btnStMinPos, _n("minpos") },
                        {btnStCount, _n("count") },
                        {btnStCountDum, _n("countdum") },
                        {btnStCountZero, _n("countzero") },
                        {btnStCountPos, _n("countpos") },
                        {btnStGeoMean, _n("geomean") }
                    };
                }

                return statsButtonFuncDict;
            }
        }

        /// <summary>
        /// The keys here must match the values in StatsButtonFunctionDict exactly, because
        /// btnStatsOperator_MouseEnter uses one dictionary's value as the other's key. A function
        /// name missing here makes that handler throw KeyNotFoundException. Both dictionaries
        /// currently list the same seventeen names.
        /// </summary>
        private Dictionary<string, string> StatsToolTipDict
        {
            get
            {
                if (statsToolTipDict == null)
                {
                    statsToolTipDict = new Dictionary<string, string>
                    {
                        {_n("min"), _("Minimum value") },
                        {_n("max"), _("Maximum value") },
                        {_n("mean"), _("Mean value") },
                        {_n("range"), _("Range") },
                        {_n("sum"), _("Sum of all values") },
                        {_n("sum2"), _("Sum of all squares") },
                        {_n("sum3"), _("Sum of all cubes") },
                        {_n("sum4"), _("Sum of all 4th powers") },
                        {_n("variance"), _("Data variance") },
                        {_n("stddev"), _("Standard deviation") },
                        {_n("stderr"), _("Standard error") },
                        {_n("minpos"), _("Minimum positive value") },
                        {_n("count"), _("Number of valid items") },
                        {_n("countdum"), _("Number of dummies") },
                        {_n("countzero"), _("Number of items equal to 0") },
                        {_n("countpos"), _("Number of positive values") },
                        {_n("geomean"), _("Geometric Mean (mean of positive values)") }
                    };
                }

                return statsToolTipDict;
            }
        }

        /// <summary>
        /// Serves any button listed in StatsButtonFunctionDict, so one method covers every
        /// statistics operator instead of one handler per button.
        /// </summary>
        private void btnStatsOperator_MouseEnter(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if sender is not a Button. The lookup on the
            // next line throws KeyNotFoundException for a button that is not in the map, so a
            // newly wired statistics button needs an entry there.
            var button = (Button)sender;
            var sFunc = StatsButtonFunctionDict[button];

            // The title is the result of GetStatsOperatorFromFunc with a dot in front. For
            // example, a result R for sFunc "mean" yields the title ".R".
            tt.ToolTipTitle = string.Format(_n(".{0}"), GetStatsOperatorFromFunc(sFunc));
            tt.Show(StatsToolTipDict[sFunc], button);
        }

        /// <summary>
        /// Built lazily and cached like the statistics dictionaries, with six entries keyed by the
        /// same names that SurfaceButtonFunctionDict produces.
        /// </summary>
        private Dictionary<string, string> SurfaceToolTipDict
        {
            get
            {
                if (surfaceToolTipDict == null)
                {
                    surfaceToolTipDict = new Dictionary<string, string>
                    {
                        {_n("intersect"), _("Returns 1 where voxel cells intersects surface and 0 otherwise.") },
                        {_n("inside"), _("Returns 1 where voxel cell centers are inside a closed surface and 0 otherwise.") },
                        {_n("side"), _(
                            "Returns 1 if where voxel cell center are 'above' oriented side of an open " +
                            "surface and -1 for 'below'.\r\n" +
                            "Result could be DUMMY where side cannot be determined.\r\n\r\n" +
                            "Above and below are determined by the general orientation of the triangles in " +
                            "the surface.") },
                        {_n("dist"), _("Returns closest distance of voxel cell centers to a surface.") },
                        {_n("insidedist"), _(
                            "Signed closest distance of voxel cell centers to a closed surface.\r\n" +
                            "Positive inside and negative outside.") },
                        {_n("sidedist"), _(
                            "Signed closest distance of voxel cell centers to an open surface.\r\n" +
                            "Positive 'above' and negative 'below'.") }
                    };
                }

                return surfaceToolTipDict;
            }
        }

        /// <summary>
        /// Maps each surface button to its function name. The lazy build is needed for the same
        /// reason as the statistics map: the entries reference the button fields.
        /// </summary>
        private Dictionary<Button, string> SurfaceButtonFunctionDict
        {
            get
            {
                if (surfaceButtonFuncDict == null)
                {
                    surfaceButtonFuncDict = new Dictionary<Button, string>
                    {
                        {btnIntersect, _n("intersect") },
                        {btnInside, _n("inside") },
                        {btnSide, _n("side") },
                        {btnDist, _n("dist") },
                        {btnInsideDist, _n("insidedist") },
                        {btnSideDist, _n("sidedist") }
                    };
                }

                return surfaceButtonFuncDict;
            }
        }

        private void btnSurfaceOperator_MouseEnter(object sender, EventArgs e)
        {
            var button = (Button)sender;
            string sFunc = SurfaceButtonFunctionDict[button];

            // Unlike the statistics handler, this one puts the function name directly into the
            // title, so hovering btnInside shows ".inside".
            tt.ToolTipTitle = string.Format(_n(".{0}"), sFunc);
            tt.Show(SurfaceToolTipDict[sFunc], button);
        }

        #region Assignment

        /// <summary>
        /// Checks text of the form "LHS = RHS". On success it returns true and sets sOutputVariable
        /// to the trimmed left side. On failure it returns false and sets the error span and
        /// description. The disallowed IDs, the temporary-variable settings and dictIDsInExpression
        /// pass through to bExpressionIsWellFormed for the right side.
        /// </summary>
        private bool bAssignmentIsWellFormed(
            String sAssignment,
            ref int iStartErrorPosition,
            ref int iEndErrorPosition,
            ref string sErrorDescription,
            ref string sOutputVariable,
            IEnumerable<string> lsDisallowedIDs,
            List<string> lsAllowedTemporaryVariables,
            bool bUseAllowedTemporaryVariables,
            Dictionary<string, int> dictIDsInExpression)
        {
            // This is cleared first, so every return of false leaves it empty.
            sOutputVariable = "";

            int iEqIndex;

            // Does the assignment contain a '='?
            iEqIndex = sAssignment.Trim().IndexOf('=');
            // With no '=' at all, the error span covers the whole string. For empty input the end
            // position becomes -1.
            if (-1 == iEqIndex)
            {
                iStartErrorPosition = 0;
                iEndErrorPosition = sAssignment.Length - 1;
                sErrorDescription = _("The assignment must contain a '=' to identify a right-hand-side and left-hand-side.");
                return false;
            }

            // Does the assignment have an LHS?
            if (0 == iEqIndex)
            {
                iEqIndex = sAssignment.IndexOf('=');
                iStartErrorPosition = iEqIndex;
                iEndErrorPosition = iEqIndex;
                sErrorDescription = _("The assignment must contain a left-hand-side.");
                return false;
            }

            // Does the assignment have an RHS?
            if ((sAssignment.Trim().Length - 1) == iEqIndex)
            {
                iEqIndex = sAssignment.IndexOf('=');
                iStartErrorPosition = iEqIndex;
                iEndErrorPosition = iEqIndex;
                sErrorDescription = _("The assignment must contain a right-hand-side.");
                return false;
            }

            // Get the LHS and check it is a 'valid' variable.
            iEqIndex = sAssignment.IndexOf('=');
            // The left side is everything before the first '='. Any later '=' stays in the right
            // side for the expression check to judge.
            string sLHS = sAssignment.Substring(0, iEqIndex);
            sLHS = sLHS.Trim();

            // Does the LHS contain spaces or operators? - simple check
            foreach (char x in sLHS)
            {
                if (sWhiteSpace.Contains(Convert.ToString(x)) || sOperators.Contains(Convert.ToString(x)))
                {
                    iStartErrorPosition = 0;
                    iEndErrorPosition = iEqIndex - 1;
                    sErrorDescription = _("The assignment must only contain a variable on its LHS.");
                    return false;
                }
            }

            // Is the LHS a number? - simple check
            if (bIsNumeric(sLHS, NumberStyles.Float))
            {
                iStartErrorPosition = 0;
                iEndErrorPosition = iEqIndex - 1;
                sErrorDescription = _("The assignment must only contain a variable on its LHS.");
                return false;
            }

            // Does the LHS consist of ONLY an '@'
            if (sLHS.Equals("@"))
            {
                iStartErrorPosition = 0;
                iEndErrorPosition = iEqIndex - 1;
                sErrorDescription = _("A temporary variable can not be a lone ampersand.");
                return false;
            }

            // Now check that the RHS is a valid expression
            // If the assignment is to a temporary variable, do not allow
            // that variable to appear on the RHS.
            var lsDisallowedRHSVariables = new List<string>();
            foreach (var sVariable in lsDisallowedIDs)
            {
                lsDisallowedRHSVariables.Add(sVariable);
            }

            // The left side joins the right-side exclusions only when it does not start with '@'.
            // For example, "x = x + 1" passes x as disallowed, while "@t = @t + 1" does not.
            if (sLHS.IndexOf('@') != 0)
                lsDisallowedRHSVariables.Add(sLHS);

            // The right side is passed untrimmed, starting just after the first '=', and the error
            // positions come back relative to that substring.
            bool bSuccess = bExpressionIsWellFormed(
               sAssignment.Substring(iEqIndex + 1),
               ref iStartErrorPosition,
               ref iEndErrorPosition,
               ref sErrorDescription,
               lsDisallowedRHSVariables,
               lsAllowedTemporaryVariables,
               bUseAllowedTemporaryVariables,
               dictIDsInExpression);

            // Set the position in the original assignment
            if (bSuccess == false)
            {
                // The shift is iEqIndex + 1. For example, in "a = b+" the '=' is at 2 and the
                // right side is " b+", so an error at 2 in that substring maps to 5, the '+' in
                // the full text.
                iStartErrorPosition = iStartErrorPosition + (iEqIndex + 1);
                iEndErrorPosition = iEndErrorPosition + (iEqIndex + 1);
            }
            else
            {
                // The trimmed name is returned, so "  vol = d*2" yields "vol".
                sOutputVariable = sLHS;
            }

            return bSuccess;
        }

        #endregion
    }
}
