using Ixritra.GX.Controls;using Ixritra.GX.Controls.Helpers;using Microsoft.CSharp;using System;using System.Collections.Generic;using System.ComponentModel;using System.Data;using System.Drawing;using System.Text;using System.Windows.Forms;
namespace Ixritra.GX.MathExpressionBuilder
{
	/// <summary>
	/// The <see cref="MathExpressionBuilder"/> is a set of dialog tools
	/// used to develop math expressions.
	/// </summary>
	public partial class MathExpressionBuilder : BaseForm
	{
		private void cmbCommonTasks_LostFocus(object sender, EventArgs e)
		{
			cmbCommonTasks.Items.Clear();

			if (sRunType.Equals(_n("channel")))
			{
				string[] tmpChannelCommonTasks = this.sChannelCommonTasks.Split('|');

				foreach (string s in tmpChannelCommonTasks)
					cmbCommonTasks.Items.Add(s);
			}
			else if (sRunType.Equals(_n("grid")))
			{
				string[] tmpGridCommonTasks = this.sGridCommonTasks.Split('|');

				foreach (string s in tmpGridCommonTasks)
					cmbCommonTasks.Items.Add(s);
			}
			else
			{
				string[] tmpVoxelCommonTasks = this.sVoxelCommonTasks.Split('|');

				foreach (string s in tmpVoxelCommonTasks)
					cmbCommonTasks.Items.Add(s);
			}
		}

		/// <summary>
		/// Refresh the Error Providers on MouseHover for the Input Expression.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void MathExpressionBuilder_MouseHover(object sender, EventArgs e)
		{
			// Check if there is an expression error
			string m;
			m = epInput.GetError(rtbInput);

			if (!string.IsNullOrEmpty(m))
			{
				epInput.SetError(rtbInput, "");
				epInput.SetError(rtbInput, m);
			}
		}

		/// <summary>
		/// Refresh the Error Providers on MouseHover for the Identifiers.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void pAssignIdentifiers_MouseHover(object sender, EventArgs e)
		{
			// Check for identifier errors
			string m;
			foreach (Control c in pAssignIdentifiers.Controls)
			{
				m = this.ControlErrorProvider.GetError(c);

				if (!string.IsNullOrEmpty(m))
				{
					this.ControlErrorProvider.SetError(c, "");
					this.ControlErrorProvider.SetError(c, m);
				}
			}
		}

		#region General Expression Buttons
		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnPi_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton(Convert.ToString('π'));
		}

		private void btnDummy_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton(_n("DUMMY"));
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnE_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton(Convert.ToString('℮'));
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnPlus_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("+");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnMinus_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("-");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnMultiplication_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("*");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnDivision_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("/");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnModularDivision_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("%");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnEqual_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("=");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnLessThan_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("<");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnGreaterThan_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton(">");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnLessThanOrEqualTo_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("<=");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnGreaterThanOrEqualTo_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton(">=");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTrueFalse1_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("()?():()");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnOpenParentheses_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("(");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnCloseParentheses_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton(")");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnAnd_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("&&");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnOr_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("||");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnNot_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("!");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnEqualTo_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("==");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnNotEqualTo_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("!=");
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnAddVar_Click(object sender, EventArgs e)
		{
			AddNumberedIdentifier("@Var");
		}

		/// <summary>
		/// Adds the exponent character to the general expression window
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnExponent_Click(object sender, EventArgs e)
		{
			HandleGeneralExpressionButton("**");
		}

		#endregion

		#region Function Buttons

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnSqrt_Click(object sender, EventArgs e)
		{
			//@FunctionSqrt(exp)
			HandleFunctionButton(_n("sqrt"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnExp_Click(object sender, EventArgs e)
		{
			//@FunctionExp(exp)
			HandleFunctionButton(_n("exp"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnExp10_Click(object sender, EventArgs e)
		{
			//@FunctionExp10(exp)
			HandleFunctionButton(_n("exp10"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnLog_Click(object sender, EventArgs e)
		{
			//@FunctionLog(exp)
			HandleFunctionButton(_n("log"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnLog10_Click(object sender, EventArgs e)
		{
			//@FunctionLog10(exp)
			HandleFunctionButton(_n("log10"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnDiv_Click(object sender, EventArgs e)
		{
			//@FunctionDiv(exp1, exp2)
			HandleFunctionButton(_n("div"), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnRound_Click(object sender, EventArgs e)
		{
			//@FunctionRound(exp)
			HandleFunctionButton(_n("round"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnCeil_Click(object sender, EventArgs e)
		{
			//@FunctionCeil(exp)
			HandleFunctionButton(_n("ceil"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnFloor_Click(object sender, EventArgs e)
		{
			//@FunctionFloor(exp)
			HandleFunctionButton(_n("floor"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnMax_Click(object sender, EventArgs e)
		{
			//@FunctionMax(exp1, exp2)
			HandleFunctionButton(_n("max"), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnMin_Click(object sender, EventArgs e)
		{
			//@FunctionMin(exp1, exp2)
			HandleFunctionButton(_n("min"), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnSign_Click(object sender, EventArgs e)
		{
			//@FunctionSign(exp1, exp2)
			HandleFunctionButton(_n("sign"), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnWindow_Click(object sender, EventArgs e)
		{
			//@FunctionWindow(exp,start,length)
			HandleFunctionButton(_n("window"), 3);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnRandBetween_Click(object sender, EventArgs e)
		{
			//@FunctionRandBetween(exp1, exp2)
			HandleFunctionButton(_n("randbetween"), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnClip_Click(object sender, EventArgs e)
		{
			//@FunctionClip(exp, Min, Max)
			HandleFunctionButton(_n("clip"), 3);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnAbs_Click(object sender, EventArgs e)
		{
			//@FunctionAbs(exp)
			HandleFunctionButton(_n("abs"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnAcos_Click(object sender, EventArgs e)
		{
			//@FunctionAcos(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("acos"), 1);
			else
				HandleFunctionButton(_n("acos_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnAsin_Click(object sender, EventArgs e)
		{
			//@FunctionAsin(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("asin"), 1);
			else
				HandleFunctionButton(_n("asin_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnAtan_Click(object sender, EventArgs e)
		{
			//@FunctionAtan(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("atan"), 1);
			else
				HandleFunctionButton(_n("atan_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnAtan2_Click(object sender, EventArgs e)
		{
			//@FunctionAtan2(exp1,exp2)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("atan2"), 2);
			else
				HandleFunctionButton(_n("atan2_deg"), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnCos_Click(object sender, EventArgs e)
		{
			//@FunctionCos(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("cos"), 1);
			else
				HandleFunctionButton(_n("cos_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnCosh_Click(object sender, EventArgs e)
		{
			//@FunctionCosh(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("cosh"), 1);
			else
				HandleFunctionButton(_n("cosh_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnSin_Click(object sender, EventArgs e)
		{
			//@FunctionSin(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("sin"), 1);
			else
				HandleFunctionButton(_n("sin_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnSinh_Click(object sender, EventArgs e)
		{
			//@FunctionSinh(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("sinh"), 1);
			else
				HandleFunctionButton(_n("sinh_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTan_Click(object sender, EventArgs e)
		{
			//@FunctionTan(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("tan"), 1);
			else
				HandleFunctionButton(_n("tan_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTanh_Click(object sender, EventArgs e)
		{
			//@FunctionTanh(exp)
			if (rbRadians.Checked)
				HandleFunctionButton(_n("tanh"), 1);
			else
				HandleFunctionButton(_n("tanh_deg"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnDate_Click(object sender, EventArgs e)
		{
			//@FunctionDate(Year, Month, Day)
			HandleFunctionButton(_n("date"), 3);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnDateYear_Click(object sender, EventArgs e)
		{
			//@FunctionDateYear(exp)
			HandleFunctionButton(_n("date_year"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnDateToLong_Click(object sender, EventArgs e)
		{
			//@FunctionDateToLong(exp)
			HandleFunctionButton(_n("date_to_long"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnDateMonth_Click(object sender, EventArgs e)
		{
			//@FunctionDateMonth(exp)
			HandleFunctionButton(_n("date_month"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnDateFromLong_Click(object sender, EventArgs e)
		{
			//@FunctionDateFromLong(exp)
			HandleFunctionButton(_n("date_from_long"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnDateDay_Click(object sender, EventArgs e)
		{
			//@FunctionDateDay(exp)
			HandleFunctionButton(_n("date_day"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTime_Click(object sender, EventArgs e)
		{
			//@FunctionTime(Hour, Minute, Second)
			HandleFunctionButton(_n("time"), 3);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTimeToLong_Click(object sender, EventArgs e)
		{
			//@FunctionTimeToLong(exp)
			HandleFunctionButton(_n("time_to_long"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTimeHour_Click(object sender, EventArgs e)
		{
			//@FunctionTimeHour(exp)
			HandleFunctionButton(_n("time_hour"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTimeFromLong_Click(object sender, EventArgs e)
		{
			//@FunctionTimeFromLong(exp)
			HandleFunctionButton(_n("time_from_long"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTimeMin_Click(object sender, EventArgs e)
		{
			//@FunctionTimeMin(exp)
			HandleFunctionButton(_n("time_min"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTimeToSeconds_Click(object sender, EventArgs e)
		{
			//@FunctionTimeToSeconds(exp)
			HandleFunctionButton(_n("time_to_seconds"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTimeSec_Click(object sender, EventArgs e)
		{
			//@FunctionTimeSec(exp)
			HandleFunctionButton(_n("time_sec"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnTimeFromSeconds_Click(object sender, EventArgs e)
		{
			//@FunctionTimeFromSeconds(exp)
			HandleFunctionButton(_n("time_from_seconds"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnSubstr_Click(object sender, EventArgs e)
		{
			//@FunctionSubstr(exp, first index, last index)
			HandleFunctionButton(_n("substr"), 3);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnStrlen_Click(object sender, EventArgs e)
		{
			//@FunctionStrlen(exp)
			HandleFunctionButton(_n("strlen"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnFindstr_Click(object sender, EventArgs e)
		{
			//@FunctionFindstr(exp, findstring)
			HandleFunctionButton(_n(""), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnCatStr_Click(object sender, EventArgs e)
		{
			//@FunctionCatstr(str1, str2)
			HandleFunctionButton(_n("catstr"), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnStrCmp_Click(object sender, EventArgs e)
		{
			//@FunctionStrcmp(str1, str2)
			HandleFunctionButton(_n(""), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnStrNCmp_Click(object sender, EventArgs e)
		{
			//@FunctionStrncmp(str1, str2, maxLength)
			HandleFunctionButton(_n(""), 3);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnStrICmp_Click(object sender, EventArgs e)
		{
			//@FunctionStricmp(str1, str2)
			HandleFunctionButton(_n("stricmp"), 2);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnStrNICmp_Click(object sender, EventArgs e)
		{
			//@FunctionStrnicmp(str1, str2, maxLength)
			HandleFunctionButton(_n("strnicmp"), 3);
		}
		#endregion

		#region Statistics Buttons
		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnStatsOperator_Click(object sender, EventArgs e)
		{
			Button b = (Button)sender;
			string funcName = StatsButtonFunctionDict[b];

			HandleOperatorButton(GetStatsOperatorFromFunc(funcName), 0);
		}

		private string GetStatsOperatorFromFunc(string func)
		{
			if (cmbChannelStats.SelectedIndex == (int)StatisticsType.CURRENT_SESSION)
				return func + _n("_cur");

			if (cmbChannelStats.SelectedIndex == (int)StatisticsType.ALL_SESSIONS)
				return func + _n("_all");

			return func;
		}
		#endregion

		#region Surface Operator Buttons
		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnSurfaceOperator_Click(object sender, EventArgs e)
		{
			Button b = (Button)sender;
			string funcName = SurfaceButtonFunctionDict[b];

			HandleOperatorButton(funcName, 0);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnAt_Click(object sender, EventArgs e)
		{
			//@At(exp)
			HandleOperatorButton(_n("at"), 1);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnFirst_Click(object sender, EventArgs e)
		{
			//@At(First())
			HandleOperatorButton(_n("first"), 0);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnLast_Click(object sender, EventArgs e)
		{
			//@At(Last())
			HandleOperatorButton(_n("last"), 0);
		}

		/// <summary>
		/// Adds the value of the clicked button to the General Expression window.
		/// </summary>
		/// <param name="sender">The object which sent the event.</param>
		/// <param name="e">A <see cref="EventArgs"/> containing the event data.</param>
		private void btnOffset_Click(object sender, EventArgs e)
		{
			//@Offset(exp)
			HandleOperatorButton(_n("offset"), 1);
		}
		#endregion

		#region Misc. Stuff
		/// <summary>
		/// Handles the MouseLeave event for the operator buttons
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnOperator_MouseLeave(object sender, EventArgs e)
		{
			Button b = (Button)sender;
			tt.Hide(b);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnAbs object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnAbs_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("abs(x)");
			tt.Show(_("Absolute Value"), btnAbs);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnAcos object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnAcos_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("acos(x)");
			tt.Show(_("Inverse Cosine"), btnAcos);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnAddVar object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnAddVar_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("@Var");
			tt.Show(_("Add a Variable"), btnAddVar);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnAnd object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnAnd_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("&&");
			tt.Show(_("Logical AND Operator"), btnAnd);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnAsin object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnAsin_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("asin(x)");
			tt.Show(_("Inverse Sine"), btnAsin);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnAtan2 object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnAtan2_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("atan2(y,x)");
			tt.Show(_("Inverse Tangent [-π to π]"), btnAtan2);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnCeil object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnCeil_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("ceil(x)");
			tt.Show(_("Next Highest Whole Value"), btnCeil);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnClip object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnClip_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("clip(exp,Min,Max)");
			tt.Show(_("Limit Data To a Range"), btnClip);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnAtan object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnAtan_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("atan(x)");
			tt.Show(_("Inverse Tangent [-π/2 to π/2]"), btnAtan);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnCloseParentheses object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnCloseParentheses_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n(")");
			tt.Show(_("Closed Parentheses"), btnCloseParentheses);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnCos object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnCos_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("cos(x)");
			tt.Show(_("Cosine"), btnCos);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnCosh object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnCosh_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("cosh(x)");
			tt.Show(_("Hyperbolic Cosine"), btnCosh);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDate object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDate_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("date(year,month,day)");
			tt.Show(_("Convert (Year,Month,Day) to Fractional Date"), btnDate);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDateDay object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDateDay_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("date_day(fractional date)");
			tt.Show(_("Extract Day from Fractional Date"), btnDateDay);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDateFromLong object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDateFromLong_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("date_from_long(days)");
			tt.Show(_("Convert Julian Date to Fractional Date"), btnDateFromLong);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDateMonth object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDateMonth_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("date_month(fractional date)");
			tt.Show(_("Extract Month from Fractional Date"), btnDateMonth);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDateToLong object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDateToLong_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("date_to_long(fractional date)");
			tt.Show(_("Convert Fractional date to Julian Date"), btnDateToLong);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDateYear object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDateYear_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("date_year(fractional date)");
			tt.Show(_("Extract Year from Fractional Date"), btnDateYear);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDiv object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDiv_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("div(x,y)");
			tt.Show(_("Integer Division"), btnDiv);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDivision object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDivision_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("/");
			tt.Show(_("Division"), btnDivision);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnDummy object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnDummy_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("DUMMY");
			tt.Show(_("Add Dummy (Placeholder) Value"), btnDummy);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnE object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnE_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = Convert.ToString('℮');
			tt.Show(_("Mathematical Constant e (2.7)"), btnE);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnEqual object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnEqual_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "=";
			tt.Show(_("Equals"), btnEqual);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnEqualTo object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnEqualTo_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "==";
			tt.Show(_("Equal To"), btnEqualTo);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnExp object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnExp_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("exp(x)");
			tt.Show(_("Natural Exponential (e to the power of x)"), btnExp);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnExp10 object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnExp10_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("exp10(x)");
			tt.Show(_("Exponential to Base 10 (10 to the power of x)"), btnExp10);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnExponent object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnExponent_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "**";
			tt.Show(_("Exponent"), btnExponent);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnFloor object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnFloor_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("floor(x)");
			tt.Show(_("Next Lowest Whole Value"), btnFloor);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnGreaterThan object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnGreaterThan_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = ">";
			tt.Show(_("Greater Than"), btnGreaterThan);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnGreaterThanOrEqualTo object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnGreaterThanOrEqualTo_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n(">=");
			tt.Show(_("Greater Than or Equal To"), btnGreaterThanOrEqualTo);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnLessThan object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnLessThan_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "<";
			tt.Show(_("Less Than"), btnLessThan);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnLessThanOrEqualTo object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnLessThanOrEqualTo_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "<=";
			tt.Show(_("Less Than or Equal To"), btnLessThanOrEqualTo);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnLoad object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnLoad_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "";
			tt.Show(_("Load File into Expression"), btnLoad);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnLog object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnLog_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("log(x)");
			tt.Show(_("Natural Logarithm"), btnLog);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnLog10 object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnLog10_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("log10(x)");
			tt.Show(_("Logarithm to Base 10"), btnLog10);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnMax object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnMax_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("max(x,y)");
			tt.Show(_("Maximum"), btnMax);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnMin object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnMin_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("min(x,y)");
			tt.Show(_("Minimum"), btnMin);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnMinus object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnMinus_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "-";
			tt.Show(_("Subtraction"), btnMinus);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnModularDivision object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnModularDivision_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "%";
			tt.Show(_("Modulus (Remainder)"), btnModularDivision);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnMultiplication object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnMultiplication_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "*";
			tt.Show(_("Multiplication"), btnMultiplication);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnNot object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnNot_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "!";
			tt.Show(_("Logical NOT Operator"), btnNot);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnNotEqualTo object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnNotEqualTo_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "!=";
			tt.Show(_("Not Equal To"), btnNotEqualTo);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnOpenParentheses object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnOpenParentheses_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "(";
			tt.Show(_("Open Parentheses"), btnOpenParentheses);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnOr object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnOr_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "||";
			tt.Show(_("Logical OR Operator"), btnOr);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnPi object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnPi_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = Convert.ToString('π');
			tt.Show(_("Pi (3.14...)"), btnPi);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnPlus object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnPlus_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "+";
			tt.Show(_("Addition"), btnPlus);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnRound object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnRound_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("round(x): ");
			tt.Show(_("Rounded Result (Up or Down)"), btnRound);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnSave object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnSave_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = "";
			tt.Show(_("Save Expression to File"), btnSave);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnSign object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnSign_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("sign(x,y)");
			tt.Show(_("Transfer Sign"), btnSign);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnSin object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnSin_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("sin(x)");
			tt.Show(_("Sine"), btnSin);
		}

		/// <summary>
		/// Handles the MouseEnter event for the btnSinh object
		/// </summary>
		/// <param name="sender">The object which initiated the event.</param>
		/// <param name="e">The data for the event.</param>
		private void btnSinh_MouseEnter(object sender, EventArgs e)
		{
			tt.ToolTipTitle = _n("sinh(x)");
			tt.Show(_("Hyperbolic Sine"), btnSinh);
		}
		#endregion
	}
}
