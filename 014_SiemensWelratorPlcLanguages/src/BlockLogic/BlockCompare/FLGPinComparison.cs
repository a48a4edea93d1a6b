/*
 * Decides whether two pins of a graphical block match and, on the first mismatch, records which
 * property differed. Equivalent runs the checks in a fixed order: negation, connection, edge
 * drive, section, specifier, data type, then the base comparison. Each failing check writes a
 * conflict kind into m_ConflictType on both this object and the other one. SubConflictReporter
 * hands that stored kind to a PinReporter, so it reflects the latest Equivalent call.
 */
using Siemens.Welrator.PlcLanguages.FLGraphicEditor;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal sealed class FLGPinComparison : FLGComparison
    {
        /// <summary>
        /// Names the first pin property that differed; Unknown means no mismatch has been recorded,
        /// or that only the base comparison failed.
        /// </summary>
        internal enum ConflictType
        {
            Unknown,
            Negated,
            NotNegated,
            Connected,
            NotConnected,
            EdgeDriven,
            NotEdgeDriven,
            Section,
            Specifier,
            DataType
        }

        /// <summary>
        /// The flgpin already catched in base.
        /// </summary>
        internal IFLGPin FLGPin
        {
            get { return FLGObject as IFLGPin; }
        }

        public override IReportable SubConflictReporter
        {
            get
            {
                // A new reporter is built on every access, carrying whatever conflict kind the
                // last Equivalent call left behind.
                return new PinReporter(this, m_ConflictType);
            }
        }

        /// <summary>
        /// Written by this object and by its counterpart during Equivalent, so each side of a
        /// compared pair holds its own view of the conflict.
        /// </summary>
        private ConflictType m_ConflictType = ConflictType.Unknown;

        public FLGPinComparison(IFLGObject flgObject, Siemens.Automation.Basics.NameObjectCollection options)
            : base(flgObject, options)
        {
        }

       public override object UniqueIdentifier
        {
            // Pins on both sides are paired by their UId.
            get { return FLGPin.UId; }
        }

        public override bool Equivalent(IBaseComparison evaluateTo, bool classicOnline)
        {
            // Both sides are reset first so a conflict from an earlier comparison does not linger.
            // A non-pin counterpart yields false with the kind left Unknown.
            m_ConflictType = ConflictType.Unknown;

            FLGPinComparison rhs = evaluateTo as FLGPinComparison;
            if (rhs == null)
                return false;

            rhs.m_ConflictType = ConflictType.Unknown;

            // The && chain stops at the first failing check, so only that check sets the conflict
            // kind; later checks never run.
            return VerifyNegatedState(rhs) &&
                VerifyConnectedState(rhs) &&
                VerifyEdgeDrivenState(rhs) &&
                VerifySection(rhs) &&
                VerifySpecifier(rhs) &&
                VerifyDataType(rhs) &&
                VerifyBaseType(rhs);
        }

        private bool VerifyNegatedState(FLGPinComparison rhs)
        {
            return VerifyState(FLGPin.IsNegated, rhs.FLGPin.IsNegated, ConflictType.Negated, ConflictType.NotNegated, rhs );
        }

        private bool VerifyConnectedState(FLGPinComparison rhs)
        {
            return VerifyState(FLGPin.IsConnected, rhs.FLGPin.IsConnected, ConflictType.Connected, ConflictType.NotConnected, rhs);
        }

        private bool VerifyEdgeDrivenState(FLGPinComparison rhs)
        {
            return VerifyState(FLGPin.IsEdgeDriven, rhs.FLGPin.IsEdgeDriven, ConflictType.EdgeDriven, ConflictType.NotEdgeDriven, rhs);
        }

        private bool VerifySection(FLGPinComparison rhs)
        {
            if (FLGPin.Section == rhs.FLGPin.Section)
            {
                return true;
            }

            m_ConflictType = rhs.m_ConflictType = ConflictType.Section;
            return false;
        }

        private bool VerifySpecifier(FLGPinComparison rhs)
        {
            if (FLGPin.Specifier == rhs.FLGPin.Specifier)
            {
                return true;
            }

            m_ConflictType = rhs.m_ConflictType = ConflictType.Specifier;
            return false;
        }

        /// <summary>
        /// Matches the string name of any of eight TypeClass values against the given type.
        /// </summary>
        private static bool IsAlarm( string type )
        {
            return (type == TypeClass.ALARM.ToString() ||
                    type == TypeClass.BACKUPTRIGGERINFO.ToString() ||
                    type == TypeClass.ERRORTRIGGERINFO.ToString() ||
                    type == TypeClass.WARNINGTRIGGERINFO.ToString() ||
                    type == TypeClass.SHUTDOWNTRIGGERINFO.ToString() ||
                    type == TypeClass.ALARM_UP.ToString() ||
                    type == TypeClass.ERROR.ToString() ||
                    type == TypeClass.WARNING.ToString());
        }

        /// <summary>
        /// The relaxed matches only run one way: left "ALARM" with right "VARIANT" is equal, but
        /// left "VARIANT" with right "ALARM" is not. Likewise left VOID matches right INT only.
        /// </summary>
        private static bool CheckTypes( string lType, string rType)
        {
            var result = lType == rType;
            if( !result)
            {
                // History reasons:
                // ALARM and ERROR types are return type which is not displayed
                // When imported , those blocks are shown as ALARM_VARIANT and ERROR_VARIANT
                if( FLGPinComparison.IsAlarm( lType ) )
                {
                    result = rType == TypeClass.VARIANT.ToString();
                }
                else if( lType == TypeClass.VOID.ToString() )
                {
                    result = rType == TypeClass.INT.ToString();
                }
            }

            return result;
        }

        private bool VerifyDataType(FLGPinComparison rhs)
        {
            var areEqual = CheckTypes( FLGPin.DataType, rhs.FLGPin.DataType);
            if (!areEqual)
            {
                // Historical AWL/SCL reason: these types of block interface never get a __JitDataType facade.
                // Since we just throw away the facade in the imported block, we would conclude a conflict otherwise.
                areEqual = !rhs.FLGPin.Owner.HasVisibleDataTypeFacades() && rhs.FLGPin.DataType == "???";
            }

            if (!areEqual)
            {
                m_ConflictType = rhs.m_ConflictType = ConflictType.DataType;
            }

            return areEqual;
        }

        private bool VerifyBaseType(FLGPinComparison evaluateTo)
        {
            // The base comparison always runs with classicOnline set to false, whatever the caller
            // passed to Equivalent.
            if (base.Equivalent(evaluateTo, false))
                return true;

            // A base mismatch has no specific kind, so both sides are set back to Unknown.
            m_ConflictType = evaluateTo.m_ConflictType = ConflictType.Unknown;
            return false;
        }

        /// <summary>
        /// Gives the exists kind to whichever side has the flag set. Example: left negated and
        /// right not negated gives left Negated and right NotNegated.
        /// </summary>
        private bool VerifyState( bool leftState, bool rightState, ConflictType exists, ConflictType absent, FLGPinComparison rhs)
        {
            if (leftState == rightState)
            {
                return true;
            }

            if (leftState)
            {
                m_ConflictType = exists;
                rhs.m_ConflictType = absent;
            }
            else
            {
                m_ConflictType = absent;
                rhs.m_ConflictType = exists;
            }

            return false;
        }
    }
}
