/*
 * Wraps a block supplied by an element factory and answers whether another block has the same
 * header data: type, number, three modification timestamps, author, family, version and name. A
 * separate check covers the title and comment that the compare dialog shows. Comparison options
 * are stored here, and assigning a different options object calls OptionsChanged so that
 * subclasses can drop state built with the old options. UserDataTypeWrapper applies the same idea
 * to user data types with a smaller set of header checks.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Lang;
using Siemens.Welrator.PlcLanguages.Blocks;
using Siemens.Welrator.PlcLanguages.BlockCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal class BlockWrapper
    {
        public BlockWrapper(IElementFactory elementFactory)
        {
            ElementFactory = elementFactory;
        }


        /// <summary>
        /// Read through the factory on every access rather than cached here.
        /// </summary>
        internal IBlock Block { get { return ElementFactory.Block; } }


        internal IElementFactory ElementFactory { get; private set; }


        /// <summary>
        /// This method checks if the blocks/objects have the same header attributes
        /// </summary>
        /// <param name="rhs">right hand parameter</param>
        /// <returns>false if they are not equal</returns>
        public bool CompareHeaders(IBlock rhs)
        {
            // The checks run left to right with short-circuit &&, so the first mismatch ends the
            // comparison and later getters are not read. For example, blocks of equal type and
            // number but different code timestamps return false without comparing author or name.
            return CompareType(rhs) &&
                CompareNumber(rhs) &&
                CompareCodeModificationTime(rhs) &&
                CompareLoadRelevantModificationTime(rhs) &&
                   CompareInterfaceModificationTime(rhs) &&
                   CompareAuthor(rhs) &&
                   CompareFamily(rhs) &&
                   CompareVersion(rhs) &&
                   CompareName(rhs);
        }


        /// <summary>
        /// Only the title and the comment of the block are displayed to the user in the compare dialog
        /// </summary>
        public bool CheckVisibleHeader(IBlock rhs)
        {
            // The comment is checked before the title, and both must match.
            return CompareBlockComment(rhs) && CompareBlockTitle(rhs);
        }


        public bool CompareType(IBlock rhs)
        {
            return Block.Blocktype == rhs.Blocktype;
        }


        public bool CompareBlockTitle(IBlock rhs)
        {
            string lt = Block.Header.Title;
            string rt = rhs.Header.Title;

            // String == compares ordinally, treats two nulls as equal, and treats null and an
            // empty string as different.
            return lt == rt;
        }


        public bool CompareBlockComment(IBlock rhs)
        {
            string lt = Block.Header.Comment;
            string rt = rhs.Header.Comment;

            return lt == rt;
        }


        /// <summary>
        /// Called from the ComparisonOptions setter after a new options object is stored; the base
        /// version does nothing.
        /// </summary>
        protected virtual void OptionsChanged()
        {
        }


        public bool AreInterfaceSectionsEquivalent(BlockWrapper rhs, NameObjectCollection comparisonOptions)
        {
            // The result depends only on the interface modification timestamps of both blocks, so
            // two interfaces with different content but equal timestamps count as equivalent.
            return CompareInterfaceModificationTime(rhs.Block);
        }


        private bool CompareNumber(IBlock rhs)
        {
            return Block.Number == rhs.Number;
        }


        private bool CompareCodeModificationTime(IBlock rhs)
        {
            // CompareTo returning 0 means the timestamps are equal; any earlier or later value
            // fails the check.
            return Block.TimeStamps.CodeModified.CompareTo(rhs.TimeStamps.CodeModified) == 0;
        }


        private bool CompareLoadRelevantModificationTime(IBlock rhs)
        {
            return Block.TimeStamps.LoadRelevantModified.CompareTo(rhs.TimeStamps.LoadRelevantModified)
                    == 0;
        }


        private bool CompareInterfaceModificationTime(IBlock rhs)
        {
            return Block.TimeStamps.InterfaceModified.CompareTo(rhs.TimeStamps.InterfaceModified) == 0;
        }


        private bool CompareAuthor(IBlock rhs)
        {
            string lt = Block.Header.Author;
            string rt = rhs.Header.Author;

            return lt == rt;
        }


        private bool CompareFamily(IBlock rhs)
        {
            string lt = Block.Header.Family;
            string rt = rhs.Header.Family;

            return lt == rt;
        }


        private bool CompareVersion(IBlock rhs)
        {
            string lt = Block.Header.Version;
            string rt = rhs.Header.Version;

            return lt == rt;
        }


        private bool CompareName(IBlock rhs)
        {
            string lt = Block.Header.HeaderName;
            string rt = rhs.Header.HeaderName;

            return lt == rt;
        }


        internal IFeedbackContext FeedbackContext
        {
            get
            {
                // Reads and writes go straight to the wrapped block, so this wrapper holds no
                // context of its own.
                return Block.FeedbackContext;
            }
            set
            {
                Block.FeedbackContext = value;
            }
        }


        internal NameObjectCollection ComparisonOptions
        {
            get
            {
                return m_NamedOptions;
            }
            set
            {
                // Reassigning the same object skips OptionsChanged, so derived caches are reset
                // only when the options object is replaced, not when entries inside it change.
                if (m_NamedOptions != value)
                {
                    m_NamedOptions = value;
                    OptionsChanged();
                }
            }
        }


        private NameObjectCollection m_NamedOptions;
    }


    /// <summary>
    /// Header comparison for user data types. It has no block type, author, family, version or
    /// load-relevant timestamp checks, and it takes the name from Name rather than from the header.
    /// </summary>
    internal sealed class UserDataTypeWrapper
    {
        public UserDataTypeWrapper(IUserDataType userDataType)
        {
            Block = userDataType;
        }


        internal IUserDataType Block { get; private set; }


        /// <summary>
        /// This method checks if the blocks/objects have the same header attributes
        /// </summary>
        /// <param name="rhs">right hand parameter</param>
        /// <returns>false if they are not equal</returns>
        public bool CompareHeaders(IUserDataType rhs)
        {
            // Checks number, code timestamp, interface timestamp and name in that order, stopping
            // at the first mismatch.
            return
                CompareNumber(rhs) &&
                CompareCodeModificationTime(rhs) &&
                CompareInterfaceModificationTime(rhs) &&
                CompareName(rhs);
        }


        /// <summary>
        /// Only the title and the comment of the block are displayed to the user in the compare dialog
        /// </summary>
        public bool CheckVisibleHeader(IUserDataType rhs)
        {
            return CompareBlockComment(rhs) && CompareBlockTitle(rhs);
        }


        public bool CompareBlockTitle(IUserDataType rhs)
        {
            string lt = Block.Header.Title;
            string rt = rhs.Header.Title;

            return lt == rt;
        }


        public bool CompareBlockComment(IUserDataType rhs)
        {
            string lt = Block.Header.Comment;
            string rt = rhs.Header.Comment;

            return lt == rt;
        }


        public bool AreInterfaceSectionsEquivalent(UserDataTypeWrapper rhs, Siemens.Welrator.Lang.PLInternal.BlockInterface.IInterfaceCompare interfaceComparer, NameObjectCollection comparisonOptions)
        {
            // As in BlockWrapper, the result is decided by the interface modification timestamps
            // alone.
            return CompareInterfaceModificationTime(rhs.Block);
        }


        private bool CompareNumber(IUserDataType rhs)
        {
            return Block.Number == rhs.Number;
        }


        private bool CompareCodeModificationTime(IUserDataType rhs)
        {
            // Here the code check uses the general Modified timestamp, compared with ==.
            return Block.TimeStamps.Modified == rhs.TimeStamps.Modified;
        }


        private bool CompareInterfaceModificationTime(IUserDataType rhs)
        {
            return Block.TimeStamps.InterfaceModified == rhs.TimeStamps.InterfaceModified;
        }


        private bool CompareName(IUserDataType rhs)
        {
            return Block.Name == rhs.Name;
        }


        internal IFeedbackContext FeedbackContext
        {
            get
            {
                return Block.FeedbackContext;
            }
        }


        /// <summary>
        /// Plain auto-property: unlike BlockWrapper, replacing the options triggers no callback.
        /// </summary>
        internal NameObjectCollection ComparisonOptions { get; set; }
    }
}
