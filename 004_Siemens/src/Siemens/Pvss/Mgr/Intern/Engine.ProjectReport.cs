/*
 * Writes a project report to an HTML page and a CSV file in parallel. rprtStart emits the CSV
 * header row and the whole HTML preamble: stylesheet, show/hide script, a banner naming the
 * current project and the running program, a selection table of checkboxes, and a legend table. It
 * leaves the html and body elements open, so later writes land inside the body. rprtFunctions then
 * wraps one section in a div. It splits the given functions into those whose name yields a library
 * and those that do not, and passes each one, in sorted order, to rprtFunction with its
 * cross-reference list and a running function count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Siemens.Pvss.Mgr.Mngr;
using SGMf = Siemens.Gms.Mgr.Func;

namespace Siemens.Pvss.Mgr.Intern {
    public partial class Engine {
        #region Project reporting

        /// <summary>
        ///     Convenience function for initializing an HTML page.
        /// </summary>
        /// <param name="wrHtml">
        ///     The stream accepting the HTML representation of the report.
        /// </param>
        /// <param name="wrCsv">
        ///     The stream accepting the CSV representation of the report.
        /// </param>
        internal static void
        rprtStart (
            StreamWriter wrHtml, StreamWriter wrCsv)
        {
            // The CSV header has nine semicolon-separated column names, and the line ends with a
            // trailing delimiter. Any row written to wrCsv is read against these columns in this
            // order.
            wrCsv.WriteLine (
                "Name;" +
                "Property;" +
                "Func-or-OM;" +
                "has commands;" +
                "type;" +
                "enumMin;" +
                "enumMax;" +
                "text group;" +
                "text group Max;");

            // Only pin.Name is used, in the banner below, so ProjectCurrent must already be set
            // when this runs. exe is element 0 of the command line arguments, which in .NET is the
            // program name, and is shown as the report's source.
            var pin = ManagerInfo.s_OnInit.ProjectCurrent;
            var exe = Environment.GetCommandLineArgs () [0];

            wrHtml.WriteLine (
                "<!DOCTYPE html>");
            wrHtml.WriteLine (
                "<html>");

            wrHtml.WriteLine (
                "<head>");
            wrHtml.WriteLine (
                "  <title>Function Report</title>");
            // The script's displayClassOnCheck reads document.styleSheets[0]. This style block
            // must therefore stay the first stylesheet of the page, or the class checkboxes will
            // edit the wrong sheet.
            wrHtml.WriteLine (
                "  <style type='text/css'>");
            wrHtml.WriteLine (
                "   html                            {margin:0;padding:0;}");
            wrHtml.WriteLine (
                "   body                            {margin:4px;background-color:#DDD;color:#000;font-family:Calibri,Helvetica,sans-serif;font-size:80%;}");
            // The script finds these rules by exact selectorText match, for example '.visTxt'. If
            // one is missing, the loop finds nothing and returns, so its checkbox silently stops
            // hiding anything. Because the rules start empty, everything is visible initially,
            // which matches every checkbox being written as checked.
            wrHtml.WriteLine (
                "   .visTxt                         {} /* do NOT remove => required from JavaScript */");
            wrHtml.WriteLine (
                "   .visProp                        {} /* do NOT remove => required from JavaScript */");
            wrHtml.WriteLine (
                "   .visMap                         {} /* do NOT remove => required from JavaScript */");
            wrHtml.WriteLine (
                "   .visCmd                         {} /* do NOT remove => required from JavaScript */");
            wrHtml.WriteLine (
                "   .visAlm                         {} /* do NOT remove => required from JavaScript */");
            wrHtml.WriteLine (
                "   a                               {text-decoration:none;}");
            wrHtml.WriteLine (
                "   h1                              {font-size:150%;}");
            wrHtml.WriteLine (
                "   .header                         {background-color:#888;color:#FFF;padding:0.3em;border:#000;margin:1em auto;}");
            // The .default and .susp classes share a pale yellow. The .warn, .error and .suggest
            // classes escalate in colour and are the ones the legend table below explains.
            wrHtml.WriteLine (
                "   .default                        {background-color:#FFD;}");
            wrHtml.WriteLine (
                "   .susp                           {background-color:#FFD;}");
            wrHtml.WriteLine (
                "   .warn                           {background-color:#FC6;}");
            wrHtml.WriteLine (
                "   .error                          {background-color:#F99;}");
            wrHtml.WriteLine (
                "   .suggest                        {background-color:#900;color:#FFF;}");
            wrHtml.WriteLine (
                "   td,th                           {vertical-align:top;padding:0 5px;}");
            // Each report table class gets its own colour scheme: map is brown, prp is blue, cmd
            // is green, sel and dsc are grey, and alm is dark blue. Rows alternate through
            // nth-of-type odd/even.
            wrHtml.WriteLine (
                "   table.map                       {border-collapse:collapse;border:0;margin:5px 0;}");
            wrHtml.WriteLine (
                "   table.map a                     {color:#840;}");
            wrHtml.WriteLine (
                "   table.map a:hover               {color:#FFF;background-color:#840;}");
            wrHtml.WriteLine (
                "   table.map th                    {color:#FFF;background-color:#840;border:solid 1px #FFF;}");
            wrHtml.WriteLine (
                "   table.map td                    {border:solid 1px #840;}");
            wrHtml.WriteLine (
                "   table.map tr:nth-of-type(odd)   {background-color:#FF8;}");
            wrHtml.WriteLine (
                "   table.map tr:nth-of-type(even)  {background-color:#FFC;}");
            // The FlBck row class comes after the alternating-row rules and carries an extra class
            // selector. This lets it override both the odd and the even background with white.
            wrHtml.WriteLine (
                "   table.map tr.FlBck              {background-color:#FFF;}");
            wrHtml.WriteLine (
                "   table.prp                       {border-collapse:collapse;border:0;margin:5px 0;}");
            wrHtml.WriteLine (
                "   table.prp a                     {color:#339;}");
            wrHtml.WriteLine (
                "   table.prp a:hover               {color:#FFF;background-color:#339;}");
            wrHtml.WriteLine (
                "   table.prp th                    {color:#FFF;background-color:#339;border:solid 1px #FFF;}");
            wrHtml.WriteLine (
                "   table.prp td                    {border:solid 1px #339;}");
            wrHtml.WriteLine (
                "   table.prp tr:nth-of-type(odd)   {background-color:#DDF;}");
            wrHtml.WriteLine (
                "   table.prp tr:nth-of-type(even)  {background-color:#EEF;}");
            wrHtml.WriteLine (
                "   table.cmd                       {border-collapse:collapse;border:0;margin:5px 0;}");
            wrHtml.WriteLine (
                "   table.cmd a                     {color:#360;}");
            wrHtml.WriteLine (
                "   table.cmd a:hover               {color:#FFF;background-color:#360;}");
            wrHtml.WriteLine (
                "   table.cmd th                    {color:#FFF;background-color:#360;border:solid 1px #FFF;}");
            wrHtml.WriteLine (
                "   table.cmd td                    {border:solid 1px #360;}");
            wrHtml.WriteLine (
                "   table.cmd tr:nth-of-type(odd)   {background-color:#AFA;}");
            wrHtml.WriteLine (
                "   table.cmd tr:nth-of-type(even)  {background-color:#CFC;}");
            wrHtml.WriteLine (
                "   table.sel                       {border-collapse:collapse;border:0;margin-left:5em;}");
            wrHtml.WriteLine (
                "   table.sel caption               {caption-side:top;font-weight:bold;font-size:150%;text-align:left;}");
            wrHtml.WriteLine (
                "   table.sel th                    {color:#FFF;background-color:#777;border:solid 1px #FFF;}");
            wrHtml.WriteLine (
                "   table.sel td                    {border:solid 1px #777;}");
            wrHtml.WriteLine (
                "   table.sel tr:nth-of-type(odd)   {background-color:#BBB;}");
            wrHtml.WriteLine (
                "   table.sel tr:nth-of-type(even)  {background-color:#CCC;}");
            wrHtml.WriteLine (
                "   table.alm                       {border-collapse:collapse;border:0;margin:5px 0;}");
            wrHtml.WriteLine (
                "   table.alm caption               {caption-side:top;font-weight:bold;font-size:150%;text-align:left;}");
            wrHtml.WriteLine (
                "   table.alm th                    {color:#FFF;background-color:#03C;border:solid 1px #FFF;}");
            // Rows marked with the head class in an alm table take the header colours. This lets a
            // td row act as a sub-heading inside the alarm table.
            wrHtml.WriteLine (
                "   table.alm tr.head td            {color:#FFF;background-color:#03C;border:solid 1px #FFF;}");
            wrHtml.WriteLine (
                "   table.alm td                    {border:solid 1px #03C;}");
            wrHtml.WriteLine (
                "   table.alm tr:nth-of-type(odd)   {background-color:#6CF;}");
            wrHtml.WriteLine (
                "   table.alm tr:nth-of-type(even)  {background-color:#9CF;}");
            wrHtml.WriteLine (
                "   table.dsc                       {border-collapse:collapse;border:0;margin:5px 0;}");
            wrHtml.WriteLine (
                "   table.dsc th                    {color:#FFF;background-color:#777;border:solid 1px #FFF;}");
            wrHtml.WriteLine (
                "   table.dsc td                    {border:solid 1px #777;}");
            wrHtml.WriteLine (
                "   table.dsc tr:nth-of-type(odd)   {background-color:#BBB;}");
            wrHtml.WriteLine (
                "   table.dsc tr:nth-of-type(even)  {background-color:#CCC;}");
            wrHtml.WriteLine (
                "  </style>");

            wrHtml.WriteLine (
                "  <script type='text/javascript'>");
            // The section checkboxes use this function. When the box is checked, the element whose
            // id is idDisplay gets display 'inherit'; otherwise it gets 'none'. The element must
            // exist, or getElementById returns null and the assignment fails.
            wrHtml.WriteLine (
                "    function displayIdOnCheck(idCheck, idDisplay) {");
            wrHtml.WriteLine (
                "      var display = (true == document.getElementById(idCheck).checked)? 'inherit' : 'none';");
            wrHtml.WriteLine (
                "      document.getElementById(idDisplay).style.display = display;");
            wrHtml.WriteLine (
                "    }");
            // The content checkboxes use this function. It walks the first stylesheet's rules,
            // falling back to the older rules property when cssRules is undefined. It sets display
            // on the first rule whose selector equals cssRule, so one click shows or hides every
            // element carrying that class across all sections.
            wrHtml.WriteLine (
                "    function displayClassOnCheck(idCheck, cssRule) {");
            wrHtml.WriteLine (
                "      var display = (true == document.getElementById(idCheck).checked)? 'inherit' : 'none';");
            wrHtml.WriteLine (
                "      var cssStyleSheet = document.styleSheets[0];");
            wrHtml.WriteLine (
                "      var cssRules = cssStyleSheet.cssRules;");
            wrHtml.WriteLine (
                "      if (undefined === cssRules){");
            wrHtml.WriteLine (
                "        // IE only");
            wrHtml.WriteLine (
                "        cssRules = cssStyleSheet.rules");
            wrHtml.WriteLine (
                "      }");
            wrHtml.WriteLine (
                "      for (var i = 0; i < cssRules.length; i++){");
            wrHtml.WriteLine (
                "        if (cssRule == cssRules[i].selectorText){");
            wrHtml.WriteLine (
                "          cssRules[i].style.display = display;");
            wrHtml.WriteLine (
                "          return;");
            wrHtml.WriteLine (
                "        }");
            wrHtml.WriteLine (
                "      }");
            wrHtml.WriteLine (
                "    }");
            wrHtml.WriteLine (
                "  </script>");
            wrHtml.WriteLine (
                "</head>");

            // The body opened here is not closed in this method. Everything written to wrHtml
            // afterwards becomes page content.
            wrHtml.WriteLine (
                "<body onload=''>");

            var now = DateTime.Now;
            // This is the format overload of WriteLine: {0} takes the project name, {1} the local
            // time through its default string form, and {2} the program path. Any literal brace
            // added to this text must be doubled, or formatting throws.
            wrHtml.WriteLine (
                "<div class='header'>" +
                "This page reports all Text Groups, Object Models, Functions and Command Definitions for the Project <q>{0}</q>." +
                "<br/>It was auto-generated at {1} from {2}." +
                "<br/>Using the check boxes in the hereafter table, you may selectively hide parts of the report (you must grant your browser to execute the embedded JavaScript for this)." +
                "</div>", pin.Name, now, exe);

            // Each row pairs a section checkbox, which hides one block by id, with one or more
            // content checkboxes, which hide a CSS class everywhere. For example, unchecking
            // CHK_TXT runs displayClassOnCheck('CHK_TXT', '.visTxt'), which sets the .visTxt rule
            // to display none.
            wrHtml.WriteLine (
                "<table class='sel' cellspacing='0'>");
            wrHtml.WriteLine (
                "  <caption>Show/hide report content.</caption>");
            wrHtml.WriteLine (
                "  <colgroup><col span='2' /></colgroup>");

            wrHtml.WriteLine (
                "  <tr><th>Sections as a whole</th><th>Content of the sections</th></tr>");
            wrHtml.WriteLine (
                "  <tr>");
            // The section checkbox targets the id BLOCK_TEXT. An element with exactly that id must
            // exist in the page for the click to work.
            wrHtml.WriteLine (
                "    <td><input type='checkbox' id='CHK_TEXT' checked='checked' onclick=\"displayIdOnCheck('CHK_TEXT', 'BLOCK_TEXT');\"/><label for='CHK_TEXT'>Text Groups</label></td>");
            wrHtml.WriteLine (
                "    <td><input type='checkbox' id='CHK_TXT'  checked='checked' onclick=\"displayClassOnCheck('CHK_TXT', '.visTxt');\"/><label for='CHK_TXT'>Texts</label></td>");
            wrHtml.WriteLine (
                "  </tr>");
            wrHtml.WriteLine (
                "  <tr>");
            // The BLOCK_* ids named in these section checkboxes are the ids a block must carry to
            // be hidden. rprtFunctions uses its id argument as the div id, so for functions that
            // argument should be BLOCK_SEMANTIC.
            wrHtml.WriteLine (
                "    <td><input type='checkbox' id='CHK_TYPE' checked='checked' onclick=\"displayIdOnCheck('CHK_TYPE', 'BLOCK_TYPE');\"/><label for='CHK_TYPE'>Object Models</label></td>");
            // The Object Models row carries two content checkboxes, separated by a line break. One
            // toggles .visProp and the other toggles .visAlm.
            wrHtml.WriteLine (
                "    <td><input type='checkbox' id='CHK_PROP' checked='checked' onclick=\"displayClassOnCheck('CHK_PROP', '.visProp');\"/><label for='CHK_PROP'>Properties</label><br><input type='checkbox' id='CHK_ALM' checked='checked' onclick=\"displayClassOnCheck('CHK_ALM', '.visAlm');\"/><label for='CHK_ALM'>Alarming</label></td>");
            wrHtml.WriteLine (
                "  </tr>");
            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td><input type='checkbox' id='CHK_SEM' checked='checked' onclick=\"displayIdOnCheck('CHK_SEM', 'BLOCK_SEMANTIC');\"/><label for='CHK_SEM'>Functions</label></td>");
            wrHtml.WriteLine (
                "    <td><input type='checkbox' id='CHK_MAP1' checked='checked' onclick=\"displayClassOnCheck('CHK_MAP1', '.visMap');\"/><label for='CHK_MAP1'>Mappers</label></td>");
            wrHtml.WriteLine (
                "  </tr>");
            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td><input type='checkbox' id='CHK_CMD' checked='checked' onclick=\"displayIdOnCheck('CHK_CMD', 'BLOCK_CMDDEF');\"/><label for='CHK_CMD'>Command Definitions</label></td>");
            // This second Command Definitions checkbox toggles the .visCmd class. The first one in
            // this row hides the whole BLOCK_CMDDEF element.
            wrHtml.WriteLine (
                "    <td><input type='checkbox' id='CHK_CMD1' checked='checked' onclick=\"displayClassOnCheck('CHK_CMD1', '.visCmd');\"/><label for='CHK_CMD1'>Command Definitions</label></td>");
            wrHtml.WriteLine (
                "  </tr>");
            wrHtml.WriteLine (
                "</table><hr/>");


            // The legend rows are fixed text, not computed from the project. Each left cell shows
            // the notation [min, max](default) with the same CSS classes the report uses for that
            // condition, and the right cell explains it.
            wrHtml.WriteLine (
                "<table class='sel' cellspacing='0'>");
            wrHtml.WriteLine (
                "  <caption>Legend on <span class='susp'>highlights</span>, <span class='warn'>warnings</span> and <span class='error'>errors</span>.</caption>");
            wrHtml.WriteLine (
                "  <colgroup><col span='2' /></colgroup>");

            wrHtml.WriteLine (
                "  <tr><th>Example</th><th>Meaning</th></tr>");
            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td style='white-space: nowrap;'>[0, <span class='warn'>56</span>](0)<br/>\u2026's highest text entry (at 134) cannot be reached</td>");
            wrHtml.WriteLine (
                "    <td>We highlight the maximum range on GmsEnum/BitString properties when that value is smaller than the text group range and thus prevents accessing the upper text entries. This condition is generally reported as a <span class='warn'>warning</span>. In case Command Definitions are involved, it is reported as an <span class='error'>error</span>." +
                "<br/>" +
                "Very often, this warning shows up in relation to <a name='T-TxG_PropagationSummaryStatus'>TxG_PropagationSummaryStatus</a>[56]. Even when aiming to use the Building Automation subset of that enumeration, 56 is likely the wrong value to terminate the range with (&rArr; consider taking 57)." +
                "</td>");
            wrHtml.WriteLine (
                "  </tr>");
            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td style='white-space: nowrap;'>[0x0, <span class='error'>0x03</span>](0)<br/>\u2026's highest bit (0x02) might get exceeded</td>");
            wrHtml.WriteLine (
                "    <td>We moreover highlight the maximum range on GmsEnum/BitString properties when that value exceeds the text group range. In contrast to the above too small limit, too high limits are reported as an <span class='error'>error</span>.</td>");
            wrHtml.WriteLine (
                "  </tr>");
            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td style='white-space: nowrap;'>[0, <span class='susp'>0x3FFFFF</span>](0)</td>");
            // The legend states that an explicit maximum above 65'535 (0xFFFF) is marked with the
            // susp class.
            wrHtml.WriteLine (
                "    <td>Explicit maximum range values &gt; 65'535 (=0xFFFF) are considered to be 'suspicious' and therefore highlighted. Remarkably, one often encounters here 4'194'303 (=0x3FFFFF).</td>");
            wrHtml.WriteLine (
                "  </tr>");

            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td style='white-space: nowrap;'>[Int32.Min, Int32.Max](<span class='warn'>20</span>)</td>");
            wrHtml.WriteLine (
                "    <td>We particularly highlight a default value of '20' on GmsInt and GmsUint properties. Because in early days the wrapper hard coded '20' for those defaults, chances are high we encounter here an MP1.x reminiscence that still needs to be changed '20' &rArr; '0'.</td>");
            wrHtml.WriteLine (
                "  </tr>");

            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td style='white-space: nowrap;' class='default'>[Int32.Min, Int32.Max](0)</td>");
            // The default class colours the whole cell, not just one number. Its example shows the
            // full Int32 range with default 0.
            wrHtml.WriteLine (
                "    <td>We highlight the entire cell when the range + default do not deviate from the wrapper's hard-coded values for that property (GmsBool/Int/Uint).</td>");
            wrHtml.WriteLine (
                "  </tr>");

            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td style='white-space: nowrap;'>unresolvable <span class='error'><q>TxG_BA_1325</q></span></td>");
            wrHtml.WriteLine (
                "    <td>A non-resolvable text group is considered to be a mistake and <span class='suggest'>needs to be corrected</span>.</td>");
            wrHtml.WriteLine (
                "  </tr>");
            wrHtml.WriteLine (
                "  <tr>");
            wrHtml.WriteLine (
                "    <td style='white-space: nowrap;'>unresolvable TxG_BACnetEngineeringUnits[<span class='error'>UInt32.Max</span>]</td>");
            wrHtml.WriteLine (
                "    <td>A non-resolvable index into an existing text group is considered to be a mistake and <span class='suggest'>needs to be corrected</span>.</td>");
            wrHtml.WriteLine (
                "  </tr>");

            wrHtml.WriteLine (
                "  <tr>");
            // This row describes the wording of a base-class suggestion. Warn is the normal class
            // for it, and suggest is the stronger one.
            wrHtml.WriteLine (
                "    <td style='white-space: nowrap;'>GmsInt<br/><span class='warn'>PvssInt instead?</span></td>");
            wrHtml.WriteLine (
                "    <td>When neither the range settings nor the TextGroup usage deviate from the wrapper's hard coded defaults, we highlight a suggestion to 'reduce' the property base class from PropertyGmsBool/Int/Uint =&lt; PropertyPvssBool/Int/Uint counter player (performance!). Realizing that this report is generated from the meta data only (i.e., no instance specific overriding), that suggestion is generally formated as a <span class='warn'>warning</span>. Still, when we believe that instance overriding is not an issue, we format the suggestion <span class='suggest'>more stringent</span>.</td>");
            wrHtml.WriteLine (
                "  </tr>");

            // The horizontal rule after the legend ends the preamble. Section output from
            // rprtFunctions and other writers follows it.
            wrHtml.WriteLine (
                "</table><hr/>");
        }

        /// <summary>
        /// Writes one function section, opening and closing a div whose id is the id argument.
        /// crossMap maps a function name to its back references. crossCmdDef, textGroups and
        /// statistics are passed on unchanged to rprtFunction for each function. Every element of
        /// arr lands in exactly one of the two lists, so statistics.cntFunction grows by arr.Length
        /// in total.
        /// </summary>
        internal static void
        rprtFunctions(
            StreamWriter wrHtml, StreamWriter wrCsv, string id,
            SGMf.FunctionId [] arr, Dictionary <string, List <string>> crossMap,
            Dictionary <string, List <string>> crossCmdDef,
            Dictionary <string, TextGroup> textGroups, Statistics statistics)
        {
            // The id is inserted through the format overload. A brace inside id itself is not
            // interpreted, because only the format string is parsed.
            wrHtml.WriteLine (
                "<div id='{0}'>",
                id
            );

            // idxSortedFlat collects functions whose name does not match the library pattern.
            // cchSorted maps each extracted library name to the functions that share it.
            var idxSortedFlat = new List <SGMf.FunctionId> ();
            var cchSorted = new Dictionary <string, List <SGMf.FunctionId>> ();

            /*
             * 'libray' extraction and 'idxSortedFlat' setup.
             */
            for (var ixFc = 0; ixFc < arr.Length; ++ixFc) {
                var fnc = arr [ixFc];
                // The grouping name comes from m_DpIdFunction through HelperCns.getNameForError,
                // while the crossMap lookups below use fnc.Name. The two names are taken from
                // different members.
                var nme = HelperCns.getNameForError (fnc.m_DpIdFunction);
                // On a match, the library is read from the named group 'lib', so s_RegexLibrary
                // must define a group with that name.
                var mtc = s_RegexLibrary.Match (nme);
                if (true == mtc.Success) {
                    var lib = mtc.Groups ["lib"].Value;
                    List <SGMf.FunctionId> lst = null;
                    // The list for a library is created the first time that library is seen and is
                    // reused afterwards. For example, functions f1, f2 and f3 with libraries A, B
                    // and A give cchSorted {A: [f1, f3], B: [f2]}.
                    if (false == cchSorted.TryGetValue (lib, out lst)) {
                        lst = new List <SGMf.FunctionId> ();
                        cchSorted.Add (lib, lst);
                    }
                    lst.Add (fnc);
                } else {
                    idxSortedFlat.Add (fnc);
                }
            }

            /* apply the functions without a library first
             */
            idxSortedFlat.Sort ();
            // Functions without a library are written first and pass null as lib, after the list
            // has been sorted in place with FunctionId's default comparer.
            foreach (var fnc in idxSortedFlat) {
                ++statistics.cntFunction;
                List <string> lstBckRefs = null;
                // TryGetValue leaves lstBckRefs null when the function name has no entry.
                // rprtFunction therefore receives null, not an empty list, for functions nothing
                // refers to.
                crossMap.TryGetValue (fnc.Name, out lstBckRefs);
                rprtFunction (
                    wrHtml, wrCsv, null, fnc, lstBckRefs, crossCmdDef,
                    textGroups, statistics
                );
            }

            /* arrange the library functions according 'lib',
             * then apply 'em.
             */
            var lstKeys = new List <string> (cchSorted.Keys);
            // The keys are copied out before sorting so libraries are written in name order. The
            // default string comparer is culture-sensitive, so the order can differ between
            // cultures.
            lstKeys.Sort ();
            foreach (var lib in lstKeys) {
                List <SGMf.FunctionId> lstFnc = cchSorted [lib];
                // Each library's list is sorted in place with the default comparer. The default
                // comparer needs FunctionId to be comparable whenever a list holds two or more
                // entries, or Sort throws.
                lstFnc.Sort ();
                foreach (var fnc in lstFnc) {
                    ++statistics.cntFunction;
                    List <string> lstBckRefs = null;
                    crossMap.TryGetValue (fnc.Name, out lstBckRefs);
                    // Passing lib lets rprtFunction tell which library a function belongs to.
                    // Within one library, functions arrive in sorted order.
                    rprtFunction (
                        wrHtml, wrCsv, lib, fnc, lstBckRefs, crossCmdDef,
                        textGroups, statistics
                    );
                }
            }

            // This closes the div opened at the start. All function output sits inside it, so
            // toggling the block's id hides the whole section at once.
            wrHtml.WriteLine (
                "</div>");
        }

        #endregion

    }
}
