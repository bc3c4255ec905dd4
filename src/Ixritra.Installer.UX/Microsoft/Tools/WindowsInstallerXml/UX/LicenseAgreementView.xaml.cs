/*
 * Shows a window that renders a fixed HTML license text in a browser control and closes when its
 * button is clicked. The constructor sets the view model as data context, builds the XAML-defined
 * elements, and then loads the license markup into the element named LicenseBrowser. That last
 * step must come after the elements exist. The markup is a static string shared by every instance
 * of the window. Two small helpers support localization: one fetches text from resources by key,
 * and the other returns its argument unchanged so an extraction tool can find marked strings.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// Interaction logic for LicenseAgreementView.xaml
    /// </summary>
    public partial class LicenseAgreementView : Window
    {
        /// <summary>
        /// Takes the root view model so any bindings declared in the XAML resolve against it. The
        /// window itself stores no other state.
        /// </summary>
        public LicenseAgreementView(RootViewModel viewModel)
        {
            // The data context is assigned before the elements are created, so every element built
            // by InitializeComponent inherits it through the WPF element tree from the moment it
            // is loaded.
            this.DataContext = viewModel;

            // Builds the elements declared in the XAML and fills named fields such as
            // LicenseBrowser. Before this call those fields are still null, so the navigation
            // below cannot be moved above it.
            InitializeComponent();
            // Hands the whole markup string to the browser element as a document, with no file or
            // address behind it. For that reason the page carries its own styles inline rather
            // than referring to anything by a relative path. The static string is ready at this
            // point because static field initializers run before the first instance constructor,
            // even though the field is declared further down.
            this.LicenseBrowser.NavigateToString(licenseAgreement);
        }

        /// <summary>
        /// Handles the button's Click event by closing the window. It records nothing on the view
        /// model and does not set DialogResult. If the window was opened with ShowDialog, the
        /// caller therefore gets false back however it was dismissed.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closing raises the window's Closing and Closed events and tears down its elements,
            // including the browser element that holds the loaded page.
            this.Close();
        }

        /// <summary>
        /// Returns the resource text stored under the given key, with the key being the string
        /// passed in. What comes back for an unknown key is decided entirely by
        /// GetStringFromResource.
        /// </summary>
        private static string _(string str)
        {
            // Every lookup goes through the shared language helper, so the result follows whatever
            // language that helper has selected at the time of the call rather than when the
            // window was built.
            return MainUtils.LanguageUtilities.GetStringFromResource(str);
        }

        // by using _n("abc"), the extractor tool will extract
        // the the contents of the string("abc") and fill in the .pot file for
        // translation. When passing the contents of a string, passing through
        // here will not modify the string.
        private static string _n(string stringToBeTranslated)
        {
            // Returns the exact same string reference it was given, with no lookup or copying.
            // Wrapping a literal in this call changes nothing at run time; it only marks the text
            // so the extraction tool can collect it for translators, who then look it up later
            // through the other helper.
            return stringToBeTranslated;
        }

        /// <summary>
        /// A verbatim string, so each doubled quote stands for a single quote character in the HTML
        /// that reaches the browser. It is static and is built once when the class is first used,
        /// then shared by every window instance. The markup declares UTF-8 in a meta tag and spells
        /// curly quotes and apostrophes as HTML entities such as rsquo and ldquo. Its fonts,
        /// colours, margins and link hover rules all come from the style block in the head, since
        /// the page has no base address from which to load an external stylesheet. The text is
        /// passed to the browser as written, without going through the resource lookup, so it reads
        /// the same whatever language the rest of the interface uses.
        /// </summary>
        private static string licenseAgreement = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
<html xmlns=""http://www.w3.org/1999/xhtml"">
<head>
<meta http-equiv=""Content-Type"" content=""text/html; charset=utf-8"" />
<title>Ixritra Software License Agreement</title>
<style type=""text/css"">
  body {
    color: #555555;
    font-family: Arial,Helvetica,sans-serif;
    font-size: 80%;
    line-height: 1.4;
	margin: 30px 10px 50px 10px; 
  }
  
  p {
    margin-bottom: 1.2em;
  }
  
  h1 {
    color: #111111;
    font-size: 1.5em;
    font-weight: bold;
    line-height: 1.2em;
    margin-bottom: 0.6em;
    margin-top: 0;
  }
  
  h3 {
    color: #3E3E3E;
    font-size: 1.1em;
    font-weight: bold;
    margin-bottom: 0.2em;
    text-shadow: 1px 1px 1px #FFFFFF;
  }
  
  h4 {
    color: #555555;
    font-weight: bold;
    line-height: 1.2em;
    margin-bottom: 0.6em;
  }
  
  a {
    color: #185075;
    text-decoration: none;
  }
  a:hover {
	  color: #0067AC;
	  text-decoration: underline;
  }
  a, a:hover, a:active, a:focus {
	  border: medium none;
	  outline: medium none;
  }
    
</style>

</head>

<body>
<div class=""box_border_550"">
  <h1>Ixritra Software License Agreement</h1>
    
  <p>Should  there be a separate signed agreement between you and Ixritra, or between your  company and Ixritra, pertaining to the licensed use of this software, that  agreement shall take precedence over the terms of this agreement.</p>
<h3>1.	DEFINITIONS</h3>
  <p>In  this Agreement:</p>
<p>&quot;Licensed  Program(s)&quot; means the actual copy of all or any portion of Ixritra&rsquo;s  proprietary software technology, computer software code, components, dynamic  link libraries (DLLs) licensed through the Ixritra license server, including  any modifications, improvements or updates provided by IXRITRA.  </p>
<p>&ldquo;Effective  Date&rdquo; is the date the Ixritra license is installed. This date is recorded by  the Ixritra License server when the Licensed Program(s) is installed.</p>
<p>&quot;Services&quot;  means the Services described on Section 4.</p>
  <p>&quot;Subscription  License&quot; means a non-perpetual license with a specified termination or  renewal date, at which point the license must be renewed or the software ceases  to function and must be removed from your computer. There is no ownership of  the software. A Software Rental will also be deemed a Subscription License. </p>
  <p>&quot;Termination&quot;  means the occurrences contemplated by Section 6 and 7.</p>
<h3>2.	LICENSE</h3>
  <p>If you have  paid the license fee for a single user license of the Software, IXRITRA  grants to me a non-transferable and non-exclusive license to use the Licensed  Program(s) for my own purposes and solely in executable code format, whereby  the Licensed Program(s) are being used only by myself, on one computer, at any  one time.</p>
    <p>If  you have purchased a Subscription License for the Software by paying the fee  therefor, IXRITRA grants to me a terminable, non-transferable, and non-exclusive  license to use the Licensed Program(s) for my own purposes and solely in  executable code format, whereby the Licensed Program(s) are being used only by  myself, on one computer, at any one time for the duration of the subscription  service purchase, typically one year. Under the Subscription License, the  Licensed Software is licensed only for the intended duration. If you do not  renew the Subscription beyond the duration, you agree to stop using the  software, and remove the software from your systems. </p>
    <p>Title  and all intellectual property rights in and to the License Program(s),  including, without limitation, copyright, trade secrets and trademarks, shall  remain with IXRITRA and its licensor(s).   I agree to refrain from raising any objection or challenge to such  intellectual property rights, or from assisting or causing or permitting other(s)  to do so, during the term of the Agreement and thereafter.</p>
    <p>I  may not assign this Agreement or any part thereof or sub-license the rights  granted herein, or lend, rent, time-share, sell or lease the software without  the prior written consent of IXRITRA. </p>
    <p>I  may not attempt to reverse engineer, de-compile or disassemble the software.</p>
    <p>I  may not copy the Licensed Programs other than for a single archival copy and  reasonable number of backup copies.</p>
    <p>I  may not use the Licensed Program(s) for commercial network services or  interactive cable or remote processing services.</p>
    <p>I  may not make any attempt to circumvent the License Manager that controls the  access to the software use.</p>
  <p>I  may not remove or obscure any copyright, trademark, or legend or notice.</p>
<h3>3.	TERM</h3>
  <p>The Term of this  Agreement shall commence on the Effective Date and shall continue until  termination, as described in Section 6.</p>
<h3>4.	SERVICES</h3>
   <p>(a)<br/> (i) According to  the terms of my initial purchase, IXRITRA shall make available to me, without  additional fees such corrections and improvements to the Licensed Program(s) as  may be generally incorporated into the Licensed Program(s) by IXRITRA.  (Normally this will be for a period of twelve  (12) months).</p>
<p>(ii) IXRITRA has a strong commitment to  customer service and product support.   IXRITRA offers me, subject to applicable Service Charge(s), continuing  support in the form of email or telephone advice and other assistance in  problem diagnosis and the correction of errors or faults in the Licensed  Program(s) during the life of this License.   When a problem occurs which appears to be related to errors or faults in  the Licensed Program(s), I may contact IXRITRA and IXRITRA will make an honest  effort to solve the problem.  However,  IXRITRA cannot guarantee service results or represent or warrant that all  errors or program defects will be corrected.   Also it is to be noted that each Licensed Program is designed to operate  on a Windows XP (32 bit) or Windows Vista Business (32 or 64 bit), Windows 7 (32  or 64 bit) or Windows 8 platforms.</p>
     <p>(iii) Further, if I  request service relating to the modification of the Licensed Program(s) to meet  a particular need or to conform to a particular operating environment, IXRITRA  may, at its discretion, modify the Licensed Program(s) to meet these particular  needs, subject to applicable Services Charge(s).  However, all intellectual property or other  rights which may arise from such modifications shall reside with IXRITRA.</p>
     <p>(b)<br/> (i) According to  the terms of my Subscription License, IXRITRA shall make available to me,  without additional fees such corrections and improvements to the Licensed  Program(s) as may be generally incorporated into the Licensed Program(s) by  IXRITRA.  (Normally this will be for a  period of twelve (12) months).</p>
   <p>(ii) IXRITRA has a  strong commitment to customer service and product support.  IXRITRA offers me, subject to applicable  Service Charge(s), support in the form of email or telephone advice and other  assistance in problem diagnosis and the correction of errors or faults in the  Licensed Program(s) during the life of this subscription. When a problem occurs  which appears to be related to errors or faults in the Licensed Program(s), I  may contact IXRITRA and IXRITRA will make an honest effort to solve the  problem.  However, IXRITRA cannot  guarantee service results or represent or warrant that all errors or program  defects will be corrected.  Also it is to  be noted that each Licensed Program is designed to operate on a Windows XP (32  bit) or Windows Vista Business (32 or 64 bit), Windows 7 (32 or 64 bit) or  Windows 8 platforms.</p>
<h3>5.	PROTECTION AND SECURITY OF LICENSED PROGRAM</h3>
  <p>I agree that all  additions, modifications, revisions, updates and extensions to the Licensed  Program(s) shall be subject to all of the terms and conditions in this  agreement.</p>
    <p>I acknowledge that  all copies of the Licensed Program(s), provided by IXRITRA or made by me  pursuant to this Agreement, including, without limitation, translations,  compilations, partial copies, modifications, derivative materials and/or  updated materials, are proprietary, and the property of Ixritra or its  licensor'(s), and may not be distributed to any other persons, without IXRITRA&rsquo;s  or its licensor(s) prior written consent.</p>
  <p>I will not provide or  otherwise make the Licensed Program(s) available to anyone in any form without  IXRITRA's prior written consent.</p>
<h3>6.	TERMINATION</h3>
  <p>This agreement shall  terminate upon the termination date, if any, specified in your purchase  agreement with Ixritra.</p>
    <p>This agreement may be  terminated only upon thirty-day's prior written notice to IXRITRA.<br />
    IXRITRA may terminate  this Agreement upon prior written notice effective immediately if I fail to  comply with any of the terms and conditions of this Agreement.</p>
  <p>This Agreement shall  terminate automatically upon the institution, or consenting to the institution  of proceedings in insolvency or bankruptcy, or upon a trustee in bankruptcy or  receiver being appointed for me/us for all or a substantial portion of my/our  assets.</p>
<h3>7.	EVENTS UPON TERMINATION</h3>
  <p>I shall forthwith  discontinue use of the Licensed Program(s), on the day Termination shall occur  and agree not to resume such use in the future without written authorization  from IXRITRA.</p>
  <p>I shall uninstall and  remove all software from my computer.   Within thirty days after Termination, I shall destroy all physical and  digital copies of the Licensed Program(s) and certify such destruction in  writing to Ixritra within 10 days thereof..   This obligation relates, without limitation, to all copies in any form,  including translations, compilations, derivatives and updated materials,  whether partial or complete, and whether or not modified or merged into other  materials as authorized herein.</p>
<h3>8.	WARRANTY</h3>
  <p>IXRITRA, nor its  licensor(s), does not warrant that the functions contained in the Licensed  Program will meet my requirements or will operate in the combinations which may  be selected for use by me, or that the operation of the Licensed Program will  be uninterrupted or error free or that all program defects will be corrected.</p>
    <p>Each Licensed Program  shall be furnished to me in accordance with the terms of this Agreement.  No warranties either express or implied are  made to me regarding the Licensed Program.</p>
  <p>THE FOREGOING  WARRANTIES ARE IN LIEU OF ALL OTHER WARRANTIES, EXPRESSED OR IMPLIED, INCLUDING,  BUT NOT LIMITED TO, THE IMPLIED WARRANTIES OR MERCHANTABILITY AND FITNESS FOR A  PARTICULAR PURPOSE.</p>
<h3>9.	LIMITATION OF REMEDIES</h3>
  <p>I  agree to accept responsibility for the use of the programs to achieve my  intended results, and for the results obtained from use of said  Program(s).  I therefore accept complete  responsibility for any decision made based on my use of the aforementioned  Licensed Program(s).</p>
  <p>In no event shall  IXRITRA, or its licensor(s) be liable for any damages, or loss of any kind,  whether special direct, indirect, incidental or consequential, arising from use  of, or performance or non-performance of the Licensed Program(s), including but  not limited to any lost profits, lost savings or other consequential damages,  or liability for use of the Licensed Program in a high-risk activity. Even if  IXRITRA or its licensor (s) has been advised of the possibility of such  damages, or for any claim against me by any other party.</p>
<h3>10.	GENERAL</h3>
  <p>I agree that this  Agreement is a complete and exclusive statement of the agreement with IXRITRA.</p>
    <p>This Agreement  supersedes all previous Agreements with respect to the Licensed Programs, with  the exception of a current signed Technical Service Agreements.</p>
    <p>IXRITRA is not  responsible for failure to fulfill its obligations under the Agreement due to  causes beyond its control.</p>
    <p>Should any part of  This Agreement for any reason be declared invalid, such declaration shall not  affect the remaining portion which shall remain in full force and effect as if  this Agreement had been executed without the invalid portion thereof.</p>
    <p>The relationship  between the parties is that of independent contractors.  Nothing contained in this Agreement shall be  deemed to constitute or create a partnership, association, joint venture or  agency.</p>
    <p>The provision of this  Agreement shall be binding upon me and IXRITRA and my respective successors and  permitted assigns.</p>
  <p>This Agreement will  be governed by the laws of the Province of Ontario and applicable laws of  Canada.</p>
<h3>11.	ACCESSING DATA ON 3RD PARTY SITES</h3>
 <p>Licensee shall not  use the software to transfer or exchange any material where such transfer or  exchange is prohibited by intellectual property laws or other applicable  laws.  Ixritra neither endorses nor  assumes any responsibility for the safety, accuracy or availability of data  sites or the information contained on them.   Data sites, their operation and content are the responsibility of the  person or entity for which they were created or maintained (the &ldquo;Owner&rdquo;). Both  your use of a data site, and your right to use or reproduce information or  materials from a linked site, are subject to the terms of use governing that  particular data site. Any comments or inquiries regarding a data site must be  directed to its Owner.</p>
<h3>12.	Data Collection</h3>
  <h4>Ixritra Applications</h4>
  <p>Ixritra may collect information such as, but not limited to, an end user's Ixritra ID, IP address, errors or aborts as outlined in Ixritra's 
  
  <a target=""_blank"" href=""http://www.vendor.example/privacy/"">Privacy Policy</a></p> 

  <h4>MICROSOFT BING MAPS</h4>
  <p>Microsoft Bing Maps Terms of Use can be found at: 
  
  <a target=""_blank"" href=""http://www.microsoft.com/maps/assets/docs/terms.aspx#11 "">Microsoft Bing Maps and MapPoint Web Service End User Terms of Use and Embedded Maps Service Terms of Use</a></p> 
  <p>Microsoft may collect information such as, but  not limited to, an end user&rsquo;s IP address, requests, time of submissions and the  results returned to the user, in connection with transaction requests to the  Services. All such information collected will be subject to, and used in  accordance with, the data practices described in the then-current Microsoft  Online Privacy Statement, a current copy of which is available at <a target=""_blank"" href=""http://privacy.microsoft.com/en-us/fullnotice.aspx"">Microsoft Online Privacy Statement</a>.</p>

</body>
</html>";
    }
}
