/*
 * Writes parts of an HTML report and a parallel XML report about added command rules, and manages
 * 64-bit slots through which native callers hold managed objects. WriteAddedCommandRules opens a
 * P1 section for the first detail only, gathers the m_CmdAdd lists of up to three
 * UpdateCommandRules and passes them on for rendering. CollectAddedRules builds such an
 * UpdateCommandRules from takeover items, WriteCommandRuleList and WriteStyledBadge render one
 * table cell, and WriteReportFooter ends the document. Each handle family follows one lifecycle:
 * Alloc stores a GCHandle value in the slot, Get, Read and Set go through that value, and Free
 * releases it and zeroes the slot.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

using Siemens.Gms.Mgr.Func;
using static Siemens.Gms.Mgr.Func.DeltaFunction;

using Siemens.Pvss.Mgr.Intern; // HlwaReportReplica, UpdateCommandRules
using Siemens.Pvss.Mgr.Mngr; // InvSrvMngrTriggerInternals
using Siemens.Pvss.Types;


internal partial class NativeHalf
{
    #region Report: added command rules

    /// <summary>
    /// Returns countDetails + 1 on every path, so a caller that threads the counter through
    /// successive calls gets the P1 element and heading only once. A null UpdateCommandRules is
    /// treated like one whose m_CmdAdd is null. When all three lists are null, nothing is written
    /// except the optional heading. The P1 element is opened here but not closed here, so a later
    /// end-element call has to close it.
    /// </summary>
    internal unsafe static
        int WriteAddedCommandRules(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, int countDetails, string head1, string crsDescription, UpdateCommandRules ucrA, UpdateCommandRules ucrB, UpdateCommandRules ucrC)
    {
        // Only the first detail (count 0) starts the P1 element named by head1 and writes the HTML
        // heading, so later details fall under the same section.
        if (0 == countDetails)
        {
            wrXml.WriteStartElement("P1");
            wrXml.WriteAttributeString("n", head1);
            WriteHeading(e, wrHtml, head1);
        }

        // ReferenceEquals bypasses any overloaded == on UpdateCommandRules; a missing update
        // yields a null list instead of an exception.
        List<CommandRule> addA = object.ReferenceEquals(null, ucrA) ? null : ucrA.m_CmdAdd;
        List<CommandRule> addB = object.ReferenceEquals(null, ucrB) ? null : ucrB.m_CmdAdd;
        List<CommandRule> addC = object.ReferenceEquals(null, ucrC) ? null : ucrC.m_CmdAdd;

        // The block is skipped only when all three sources lack an add list; an empty but non-null
        // list still enters it.
        if (!object.ReferenceEquals(null, addA) || !object.ReferenceEquals(null, addB) || !object.ReferenceEquals(null, addC))
        {
            // Four slots with slot 0 explicitly null, so the A, B and C lists sit at indices 1, 2
            // and 3, and the receiving overload always gets a fixed-length array even when some
            // entries are null.
            List<CommandRule>[] lists = new List<CommandRule>[4];
            lists[0] = null;
            lists[1] = addA;
            lists[2] = addB;
            lists[3] = addC;
            // Rendered in the Success style under a fixed title, with Acr1 as the XML element name
            // for each item.
            WriteCommandRuleList(e, wrHtml, wrXml, "ADDED CommandRules", HlwaReportReplica.eStyle.Success, lists, "Acr1");
        }
        // Example: countDetails 0 writes the heading and returns 1; a following call with 1 skips
        // the heading and returns 2.
        return countDetails + 1;
    }


    /// <summary>
    /// Collects the m_CommandRule of every item in listAdd into one UpdateCommandRules, created on
    /// the first item. The result is null when listAdd is null or empty, or when the master's
    /// m_CommandRules is null. Example: two items and non-null master rules give one object on
    /// which AddForAdd ran twice, in list order.
    /// </summary>
    internal unsafe static
        UpdateCommandRules CollectAddedRules(HlwaReportReplica* e, PropertyBase pbMaster, List<TakeoverCommandRule> listAdd)
    {
        UpdateCommandRules result = null;
        // pbMaster is dereferenced unconditionally, so it must not be null even when listAdd is
        // null or empty.
        CommandRules rules = pbMaster.m_CommandRules;
        if (!object.ReferenceEquals(null, listAdd))
        {
            foreach (TakeoverCommandRule item in listAdd)
            {
                // The master-rules check is inside the loop, so a null m_CommandRules skips every
                // item and the method returns null.
                if (!object.ReferenceEquals(null, rules))
                {
                    // No UpdateCommandRules is allocated until at least one item is actually
                    // added.
                    if (object.ReferenceEquals(null, result))
                    {
                        result = new UpdateCommandRules();
                    }
                    result.AddForAdd(item.m_CommandRule);
                }
            }
        }
        return result;
    }


    /// <summary>
    /// Writes one HTML table cell. The td tags are written on every path, so a null or empty list
    /// still yields an empty cell with no badge and no XML items. For a non-empty list, the badge
    /// is written once, then one text per rule. Each text is preceded by a br so the lines stack
    /// under the badge. Each text is also mirrored into XML through WriteXmlItem, using the same
    /// header and element name.
    /// </summary>
    internal unsafe static
        void WriteCommandRuleList(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, List<CommandRule> list, string title, int header, HlwaReportReplica.eStyle style, string xmlElem)
    {
        wrHtml.Write("<td>");
        if (!object.ReferenceEquals(null, list) && 0 != list.Count)
        {
            WriteStyledBadge(e, wrHtml, wrXml, title, header, style);
            foreach (CommandRule rule in list)
            {
                // The rule is cast to Dictionary<string, CommandParameterOverride>, so the number
                // after #= is its entry count.
                int count = ((Dictionary<string, CommandParameterOverride>)rule).Count;
                string text;
                // Example: a rule with NameCommandDefinition Open and 3 entries gives "Open #=3"
                // without a label, and "Open[Main] #=3" when m_Label.ContentCurrent is Main.
                // InvariantCulture keeps the number's formatting independent of the machine's
                // locale.
                if (object.ReferenceEquals(null, rule.m_Label))
                {
                    text = string.Format(CultureInfo.InvariantCulture, "{0} #={1}", rule.NameCommandDefinition, count);
                }
                else
                {
                    text = string.Format(CultureInfo.InvariantCulture, "{0}[{1}] #={2}", rule.NameCommandDefinition, rule.m_Label.ContentCurrent, count);
                }
                // The XML item and the HTML text come from the same string, so both outputs list
                // the rules in the same order.
                WriteXmlItem(e, wrXml, text, header, xmlElem);
                wrHtml.Write("<br/>");
                wrHtml.Write(text);
            }
        }
        wrHtml.Write("</td>");
    }


    /// <summary>
    /// WriteEndElement closes only the innermost open XML element, so any deeper elements must
    /// already be closed before this call. The method then closes the two HTML div wrappers and
    /// loads three script libraries with integrity and crossorigin attributes, so a browser refuses
    /// a file whose hash does not match. It writes an empty inline script block and finally closes
    /// body and html.
    /// </summary>
    internal unsafe static
        void WriteReportFooter(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml)
    {
        wrXml.WriteEndElement();
        wrHtml.WriteLine("</div> <!--/.tab-content -->");
        wrHtml.WriteLine("</div> <!--/.container -->");
        // The order of the script tags matters: the browser runs them in sequence, and the last
        // script needs the two loaded before it.
        wrHtml.WriteLine("  <!-- Bootstrap depends on jQuery -->");
        wrHtml.WriteLine("  <script src = 'https://code.jquery.com/jquery-3.3.1.slim.min.js' integrity='sha384-q8i/X+965DzO0rT7abK41JStQIAqVgRVzpbzo5smXKp4YfRvH+8abtTE1Pi6jizo' crossorigin='anonymous'></script>");
        wrHtml.WriteLine("  <!-- Bootstrap depends on Popper -->");
        wrHtml.WriteLine("  <script src = 'https://cdnjs.cloudflare.com/ajax/libs/popper.js/1.12.9/umd/popper.min.js' integrity='sha384-ApNbgh9B+Y1QKtv3Rn7W3mgPxhU9K/ScQsAP7hUibX39j7fakFPskvXusvfa0b4Q' crossorigin='anonymous'></script>");
        wrHtml.WriteLine("  <!-- Bootstrap's own scripting -->");
        wrHtml.WriteLine("  <script src='https://stackpath.bootstrapcdn.com/bootstrap/4.1.3/js/bootstrap.min.js' integrity='sha384-ChfqqxuZUCnJSK3+MXmPNIyE6ZbWh2IMqE241rYiqJxyMiZ6OW/JmZQ5stwEULTy' crossorigin='anonymous'></script>");
        wrHtml.WriteLine("  <script type = 'text/javascript'>");
        wrHtml.WriteLine("  </script>");
        wrHtml.WriteLine("</body>");
        wrHtml.WriteLine("</html>");
    }


    /// <summary>
    /// Maps the style to a badge CSS class: Success gives badge-success, Warning gives
    /// badge-warning, and every other value gives badge-info. The title is passed as the single
    /// argument to TextWriter's composite-format Write, not as the format itself, so braces inside
    /// the title are written literally.
    /// </summary>
    internal unsafe static
        void WriteStyledBadge(HlwaReportReplica* e, TextWriter wrHtml, XmlWriter wrXml, string title, int header, HlwaReportReplica.eStyle style)
    {
        if (HlwaReportReplica.eStyle.Success == style)
        {
            wrHtml.Write("<span class='badge badge-success'>{0}</span>", title);
        }
        else if (HlwaReportReplica.eStyle.Warning == style)
        {
            wrHtml.Write("<span class='badge badge-warning'>{0}</span>", title);
        }
        else
        {
            wrHtml.Write("<span class='badge badge-info'>{0}</span>", title);
        }
    }

    #endregion

    #region FunctionId list handle

    /// <summary>
    /// Reads the 64-bit value in the slot, turns it back into the GCHandle made by
    /// AllocFunctionIds, and returns its target cast to List&lt;FunctionId&gt;. GCHandle.FromIntPtr
    /// throws InvalidOperationException when the slot holds 0, as it does after FreeFunctionIds. A
    /// target of another type makes the cast throw InvalidCastException, and a null target comes
    /// back as null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
        List<FunctionId> GetFunctionIds(FunctionListHandle* ptr)
    {
        // The slot is read as Int64 on every platform, matching the Int64 that the Alloc method
        // writes into it.
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (List<FunctionId>)h.Target;
    }


    /// <summary>
    /// Same lookup as GetFunctionIds; the list is returned by reference, so edits through it are
    /// seen by every later Get or Read on the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
        List<FunctionId> ReadFunctionIds(FunctionListHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (List<FunctionId>)h.Target;
    }


    /// <summary>
    /// Replaces the object that the existing handle refers to, leaving the slot value unchanged.
    /// Holders of the same slot see the new list on their next Get, and the previous list is no
    /// longer kept alive by this handle. The handle must already be allocated. ptr is returned as
    /// given so calls can be chained. DebuggerStepThrough makes the debugger step over this method.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        FunctionListHandle* SetFunctionIds(FunctionListHandle* ptr, List<FunctionId> v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Releases the handle, after which the list can be collected if nothing else refers to it,
    /// then writes 0 into the slot. A second Free, or any Get, Read or Set after it, reads that 0
    /// and throws InvalidOperationException from FromIntPtr.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        void FreeFunctionIds(FunctionListHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr = 0;
    }


    /// <summary>
    /// Allocates a Normal, not pinned, GCHandle, so the list stays alive but may still move; native
    /// code keeps only this opaque value, never an address inside the list. The value overwrites
    /// whatever the slot held, so a slot must be freed before it is allocated again, or the earlier
    /// handle can no longer be released through it.
    /// </summary>
    internal unsafe static
        FunctionListHandle* AllocFunctionIds(FunctionListHandle* ptr, List<FunctionId> v)
    {
        IntPtr GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr = GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region FunctionId queue handle

    /// <summary>
    /// Uses the same slot protocol as the FunctionId list methods, applied to a
    /// Queue&lt;FunctionId&gt;: allocate first, then Get, Read or Set while the slot is allocated,
    /// then free exactly once.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
        Queue<FunctionId> GetFunctionQueue(FunctionQueueHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (Queue<FunctionId>)h.Target;
    }


    /// <summary>
    /// Identical lookup to GetFunctionQueue; the queue itself is returned, so dequeuing through it
    /// changes what other readers of the slot see.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
        Queue<FunctionId> ReadFunctionQueue(FunctionQueueHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (Queue<FunctionId>)h.Target;
    }


    /// <summary>
    /// Retargets the allocated handle to another queue; the slot keeps its value, so every holder
    /// of ptr switches together.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        FunctionQueueHandle* SetFunctionQueue(FunctionQueueHandle* ptr, Queue<FunctionId> v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// After this call the slot is 0, and any further use of it throws until a new
    /// AllocFunctionQueue fills it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        void FreeFunctionQueue(FunctionQueueHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr = 0;
    }


    /// <summary>
    /// Stores a new non-pinned handle to the queue; v stays reachable through the handle until
    /// FreeFunctionQueue runs.
    /// </summary>
    internal unsafe static
        FunctionQueueHandle* AllocFunctionQueue(FunctionQueueHandle* ptr, Queue<FunctionId> v)
    {
        IntPtr GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr = GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region Int array handle

    /// <summary>
    /// Returns the stored Int32[] itself. The handle is not pinned, so the slot gives native code
    /// no element addresses, and element access goes through this managed array.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
            Int32[] GetIntArray(IntArrayHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (Int32[])h.Target;
    }


    [System.Security.SecuritySafeCritical]
    internal unsafe static
            Int32[] ReadIntArray(IntArrayHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (Int32[])h.Target;
    }

    /// <summary>
    /// Swapping the array through the handle leaves the old array to the collector once nothing
    /// else refers to it; the slot value stays the same.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
            IntArrayHandle* SetIntArray(IntArrayHandle* ptr, Int32[] v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Frees the array handle and zeroes the slot, so the same slot cannot release the handle twice
    /// without throwing.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        void FreeIntArray(IntArrayHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr = 0;
    }


    /// <summary>
    /// The array is held with the same non-pinned handle kind as the collections, and the handle
    /// value is written into the slot as Int64.
    /// </summary>
    internal unsafe static
            IntArrayHandle* AllocIntArray(IntArrayHandle* ptr, Int32[] v)
    {
        IntPtr GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr = GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region UInt32 to string map handle

    /// <summary>
    /// The dictionary is returned by reference: additions or removals made through it are shared
    /// with every later reader of the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
            Dictionary<UInt32, string> GetUintStringMap(UintStringMapHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (Dictionary<UInt32, string>)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static
            Dictionary<UInt32, string> ReadUintStringMap(UintStringMapHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (Dictionary<UInt32, string>)h.Target;
    }


    /// <summary>
    /// Replaces which dictionary the slot's handle keeps alive; existing references taken earlier
    /// still point to the old dictionary.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
            UintStringMapHandle* SetUintStringMap(UintStringMapHandle* ptr, Dictionary<UInt32, string> v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Once the slot is zeroed, any later Get or Read on it throws instead of returning a stale
    /// dictionary.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
            void FreeUintStringMap(UintStringMapHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr = 0;
    }


    /// <summary>
    /// Writes a fresh handle value into the slot; a value already there is overwritten, not
    /// released.
    /// </summary>
    internal unsafe static
            UintStringMapHandle* AllocUintStringMap(UintStringMapHandle* ptr, Dictionary<UInt32, string> v)
    {
        IntPtr GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr = GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region Transaction group array handle

    /// <summary>
    /// Returns the stored TxGroupRaw[] as-is; element changes made through it are visible to every
    /// reader of the same slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
        TxGroupRaw[] GetTxGroups(TxGroupsHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (TxGroupRaw[])h.Target;
    }


    [System.Security.SecuritySafeCritical]
    internal unsafe static
        TxGroupRaw[] ReadTxGroups(TxGroupsHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (TxGroupRaw[])h.Target;
    }


    /// <summary>
    /// Retargets the handle to another TxGroupRaw array without changing the slot value.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        TxGroupsHandle* SetTxGroups(TxGroupsHandle* ptr, TxGroupRaw[] v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Release and zero, in that order, so the slot is left at 0 once the handle no longer exists.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        void FreeTxGroups(TxGroupsHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr = 0;
    }


    /// <summary>
    /// A non-pinned handle keeps the TxGroupRaw array alive until the matching free.
    /// </summary>
    internal unsafe static
        TxGroupsHandle* AllocTxGroups(TxGroupsHandle* ptr, TxGroupRaw[] v)
    {
        IntPtr GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr = GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region String array handle

    /// <summary>
    /// Stores a GCHandle to the string array in the slot. The array stays alive until a handle
    /// rebuilt from that same slot value is freed.
    /// </summary>
    internal unsafe static
        StringArrayHandle* AllocStringArray(StringArrayHandle* ptr, string[] v)
    {
        IntPtr GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr = GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region String queue handle

    /// <summary>
    /// Returns the live Queue&lt;string&gt; behind the slot; a 0 slot makes FromIntPtr throw.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
        Queue<string> GetStringQueue(StringQueueHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (Queue<string>)h.Target;
    }


    [System.Security.SecuritySafeCritical]
    internal unsafe static
        Queue<string> ReadStringQueue(StringQueueHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (Queue<string>)h.Target;
    }


    /// <summary>
    /// Changes the handle's target to another string queue; every holder of the slot sees it on the
    /// next lookup.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        StringQueueHandle* SetStringQueue(StringQueueHandle* ptr, Queue<string> v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Frees the string-queue handle and clears the slot to 0.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        void FreeStringQueue(StringQueueHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr = 0;
    }


    /// <summary>
    /// Allocates the string-queue handle and records its value in the slot.
    /// </summary>
    internal unsafe static
        StringQueueHandle* AllocStringQueue(StringQueueHandle* ptr, Queue<string> v)
    {
        IntPtr GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr = GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region Trigger internals handle

    /// <summary>
    /// The slot's target is cast to InvSrvMngrTriggerInternals; an object of another type makes the
    /// cast throw InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
        InvSrvMngrTriggerInternals GetTriggerInternals(TriggerInternalsHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (InvSrvMngrTriggerInternals)h.Target;
    }


    [System.Security.SecuritySafeCritical]
    internal unsafe static
        InvSrvMngrTriggerInternals ReadTriggerInternals(TriggerInternalsHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (InvSrvMngrTriggerInternals)h.Target;
    }


    /// <summary>
    /// Points the existing handle at another trigger-internals object; the slot value is unchanged.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        TriggerInternalsHandle* SetTriggerInternals(TriggerInternalsHandle* ptr, InvSrvMngrTriggerInternals v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// After the handle is freed, the slot is zeroed so a later lookup fails instead of resolving a
    /// released handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
        void FreeTriggerInternals(TriggerInternalsHandle* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr =  0 ;
    }


    /// <summary>
    /// Allocates a handle that keeps the trigger-internals object alive for as long as the slot
    /// holds it.
    /// </summary>
    internal unsafe static
        TriggerInternalsHandle* AllocTriggerInternals(TriggerInternalsHandle* ptr, InvSrvMngrTriggerInternals v)
    {
        IntPtr GCH   = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr = GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region Alarm cell handle

    /// <summary>
    /// The slot type here is EncoderState*, but it is read like every other slot: its first eight
    /// bytes hold the handle value, and the target is cast to LtAlarmCell.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtAlarmCell GetAlarmCell(EncoderState* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtAlarmCell)h.Target;
    }


    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtAlarmCell ReadAlarmCell(EncoderState* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtAlarmCell)h.Target;
    }


    /// <summary>
    /// Retargets the handle stored behind the EncoderState slot to another LtAlarmCell.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    EncoderState* SetAlarmCell(EncoderState* ptr, LtAlarmCell v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Releases the LtAlarmCell handle and zeroes the first eight bytes of the EncoderState slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    void FreeAlarmCell(EncoderState* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr =  0 ;
    }


    /// <summary>
    /// Writes the handle value into the first eight bytes of the EncoderState slot, overwriting
    /// what was there.
    /// </summary>
    internal unsafe static
    EncoderState* AllocAlarmCell(EncoderState* ptr, LtAlarmCell v)
    {
        IntPtr   GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr =  GCH.ToInt64();

        return ptr;
    }
    #endregion

    #region Alarm row handle

    /// <summary>
    /// For an EncoderOffset* slot, the first eight bytes are treated as a GCHandle value, and the
    /// target is cast to LtAlarmRow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtAlarmRow GetAlarmRow(EncoderOffset* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtAlarmRow)h.Target;
    }


    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtAlarmRow ReadAlarmRow(EncoderOffset* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtAlarmRow)h.Target;
    }


    /// <summary>
    /// The handle keeps its value and starts referring to the new LtAlarmRow.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    EncoderOffset* SetAlarmRow(EncoderOffset* ptr, LtAlarmRow v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Frees the LtAlarmRow handle, then zeroes the slot so a repeated free throws instead of
    /// double-releasing.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    void FreeAlarmRow(EncoderOffset* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr =  0 ;
    }


    /// <summary>
    /// Stores a non-pinned handle to the LtAlarmRow in the EncoderOffset slot.
    /// </summary>
    internal unsafe static
    EncoderOffset* AllocAlarmRow(EncoderOffset* ptr, LtAlarmRow v)
    {
        IntPtr   GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr =  GCH.ToInt64();

        return ptr;
    }

    #endregion

    #region Command parameter override handle

    /// <summary>
    /// For an EncoderFlag* slot, the target is cast to LtCommandParameterOverride; a 0 slot throws
    /// InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtCommandParameterOverride GetParameterOverride(EncoderFlag* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtCommandParameterOverride)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtCommandParameterOverride ReadParameterOverride(EncoderFlag* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtCommandParameterOverride)h.Target;
    }


    /// <summary>
    /// Replaces the LtCommandParameterOverride behind the handle; ptr is returned for chaining.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    EncoderFlag* SetParameterOverride(EncoderFlag* ptr, LtCommandParameterOverride v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Releases the override handle and sets the slot to 0.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    void FreeParameterOverride(EncoderFlag* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr =  0 ;
    }


    /// <summary>
    /// Records a new handle to the override object in the EncoderFlag slot.
    /// </summary>
    internal unsafe static
    EncoderFlag* AllocParameterOverride(EncoderFlag* ptr, LtCommandParameterOverride v)
    {
        IntPtr   GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr =  GCH.ToInt64();
        return ptr;
    }

    #endregion

    #region Command rule handle

    /// <summary>
    /// For an EncoderBuffer* slot, the target is cast to LtCommandRule; the object is returned by
    /// reference.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtCommandRule GetCommandRule(EncoderBuffer* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtCommandRule)h.Target;
    }


    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtCommandRule ReadCommandRule(EncoderBuffer* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtCommandRule)h.Target;
    }


    /// <summary>
    /// Points the existing handle at another LtCommandRule, leaving the slot value as it was.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    EncoderBuffer* SetCommandRule(EncoderBuffer* ptr, LtCommandRule v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Frees the LtCommandRule handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    void FreeCommandRule(EncoderBuffer* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr =  0 ;
    }


    /// <summary>
    /// Stores the LtCommandRule handle value in the first eight bytes of the EncoderBuffer slot.
    /// </summary>
    internal unsafe static
    EncoderBuffer* AllocCommandRule(EncoderBuffer* ptr, LtCommandRule v)
    {
        IntPtr   GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr =  GCH.ToInt64();
        return ptr;
    }
    #endregion

    #region Property handle

    /// <summary>
    /// For a QueueOffset* slot, the first eight bytes are treated as a GCHandle value, and the
    /// target is cast to LtProperty.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtProperty GetProperty(QueueOffset* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtProperty)h.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtProperty ReadProperty(QueueOffset* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtProperty)h.Target;
    }


    /// <summary>
    /// Retargets the handle to another LtProperty; the old one is no longer kept alive by it.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    QueueOffset* SetProperty(QueueOffset* ptr, LtProperty v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Releases the LtProperty handle and clears the slot to 0.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    void FreeProperty(QueueOffset* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr =  0 ;
    }


    /// <summary>
    /// Allocates a handle for the LtProperty and writes its value into the QueueOffset slot.
    /// </summary>
    internal unsafe static
    QueueOffset* AllocProperty(QueueOffset* ptr, LtProperty v)
    {
        IntPtr   GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr =  GCH.ToInt64();

        return ptr;
    }
    #endregion

    #region Function handle

    /// <summary>
    /// For a QueueState* slot, the target is cast to LtFunction; a freed, zeroed slot throws in
    /// FromIntPtr.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
    LtFunction GetFunction(QueueState* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (LtFunction)h.Target;
    }


    /// <summary>
    /// Swaps the LtFunction the handle refers to, keeping the slot value unchanged.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    QueueState* SetFunction(QueueState* ptr, LtFunction v)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Target = v;
        return ptr;
    }


    /// <summary>
    /// Frees the LtFunction handle, then zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static
    void FreeFunction(QueueState* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        h.Free();
        *(Int64*)ptr =  0 ;
    }


    /// <summary>
    /// Stores a non-pinned handle to the LtFunction in the QueueState slot.
    /// </summary>
    internal unsafe static
    QueueState* AllocFunction(QueueState* ptr, LtFunction v)
    {
        IntPtr   GCH = (IntPtr)System.Runtime.InteropServices.
                                  GCHandle.Alloc(v);

        *(Int64*)ptr =  GCH.ToInt64();
        return ptr;
    }
    #endregion

    #region FunctionId handle

    /// <summary>
    /// Target is an object, so if FunctionId is a value type the cast unboxes and returns a copy,
    /// and if it is a reference type the stored instance itself is returned.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static
    FunctionId GetFunctionId(ScannerOffset* ptr)
    {
        var h = System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(*(Int64*)ptr));
        return (FunctionId)h.Target;
    }
    #endregion
}
