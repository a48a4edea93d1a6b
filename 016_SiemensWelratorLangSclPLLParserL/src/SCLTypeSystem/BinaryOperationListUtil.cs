/*
 * Fills a caller's list with BinaryOperationNode entries, each built from three type categories,
 * for an SCL binary operator or compound assignment chosen by its syntax-info kind.
 * CreateBinaryOperationList dispatches to a private builder per kind, and several builders share a
 * common core and then append extra entries. The class holds no state beyond its single instance,
 * reached through GetInstance.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.SCLTypeSystem
{
    using System.Collections.Generic;
    using PlcLanguages.SclPLL;

    internal class BinaryOperationListUtil
    {
        // readonly variable can only be initialized at compile time or in a constructor
        private static readonly BinaryOperationListUtil m_Instance;

        /// <summary>
        /// The static constructor creates the one instance once, before the class is first used;
        /// the private constructor keeps other code from making another.
        /// </summary>
        static BinaryOperationListUtil()
        {
            m_Instance = new BinaryOperationListUtil();
        }

        private BinaryOperationListUtil()
        {
        }

        /// <summary>
        /// Returns the instance made by the static constructor, so it is set before any caller can
        /// read it.
        /// </summary>
        public static BinaryOperationListUtil GetInstance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Appends to list without clearing it, so calling twice for the same kind doubles its
        /// entries; for example, SI_PLUS_EXPR adds 8 entries and SI_EQ_EXPR adds 26. A kind the
        /// switch doesn't list, such as a unary expression, leaves the list unchanged.
        /// </summary>
        public void CreateBinaryOperationList(SCL_SYNTAXINFOTYPE siType, List<BinaryOperationNode> list)
        {
            switch (siType)
            {
                case SCL_SYNTAXINFOTYPE.SI_PLUS_EXPR:
                    this.CreateBinaryOperationListForAddition(list);
                    break;

                // SI_SUB_ASSIGN shares the full subtraction set, including the date and
                // time-of-day differences, whereas SI_PLUS_ASSIGN gets only the shared core
                // without the date plus time-of-day entry.
                case SCL_SYNTAXINFOTYPE.SI_MINUS_EXPR:
                case SCL_SYNTAXINFOTYPE.SI_SUB_ASSIGN:
                    this.CreateBinaryOperationListForSubtraction(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_MUL_EXPR:
                    this.CreateBinaryOperationListForMultiplication(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_DIV_EXPR:
                    this.CreateBinaryOperationListForDivision(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_MODULO_EXPR:
                    this.CreateBinaryOperationListForMod(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_POWER_EXPR:
                    this.CreateBinaryOperationListForPower(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_AND_EXPR:
                    this.CreateBinaryOperationListForAnd(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_OR_EXPR:
                    this.CreateBinaryOperationListForOr(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_XOR_EXPR:
                    this.CreateBinaryOperationListForXor(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_EQ_EXPR:
                    this.CreateBinaryOperationListForEqualTo(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_NE_EXPR:
                    this.CreateBinaryOperationListForNotEqualTo(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_GT_EXPR:
                    this.CreateBinaryOperationListForGreaterThan(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_GE_EXPR:
                    this.CreateBinaryOperationListForGreaterThanOrEqualTo(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_LT_EXPR:
                    this.CreateBinaryOperationListForLessThan(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_LE_EXPR:
                    this.CreateBinaryOperationListForLessThanOrEqualTo(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_PLUS_ASSIGN:
                    this.CreateBinaryOperationListForPlusEqualTo(list);
                    break;

                // SI_MUL_ASSIGN has its own builder rather than reusing the multiplication set.
                case SCL_SYNTAXINFOTYPE.SI_MUL_ASSIGN:
                    this.CreateBinaryOperationListForMulEqualTo(list);
                    break;

                case SCL_SYNTAXINFOTYPE.SI_DIV_ASSIGN:
                    this.CreateBinaryOperationListForDivEqualTo(list);
                    break;
            }
        }

        /// <summary>
        /// The shared 7 entries plus one that combines AnyDateWithoutTime with AnyTod and has
        /// AnyDateAndTime third, 8 in total.
        /// </summary>
        private void CreateBinaryOperationListForAddition(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForAdditionAndSubstraction(list);

            list.Add(new BinaryOperationNode(TypeCategories.AnyDateWithoutTime, TypeCategories.AnyTod, TypeCategories.AnyDateAndTime));
        }

        /// <summary>
        /// The shared 7 entries plus 3 where both sides have the same date, time-of-day or
        /// date-and-time category and the third is AnyTime; on an empty list this leaves 10
        /// entries, with the core first.
        /// </summary>
        private void CreateBinaryOperationListForSubtraction(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForAdditionAndSubstraction(list);

            list.Add(new BinaryOperationNode(TypeCategories.AnyDateWithoutTime, TypeCategories.AnyDateWithoutTime, TypeCategories.AnyTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyTod, TypeCategories.AnyTod, TypeCategories.AnyTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyDateAndTime, TypeCategories.AnyDateAndTime, TypeCategories.AnyTime));
        }

        /// <summary>
        /// Common core for addition, subtraction and plus-assign: numbers with numbers, time with
        /// time, time-of-day and date-and-time with time, and date-and-time, time-of-day and
        /// numeric time each with a signed integer, 7 entries.
        /// </summary>
        private void CreateBinaryOperationListForAdditionAndSubstraction(List<BinaryOperationNode> list)
        {
            // The all-AnyNum entry also opens the multiplication, division, comparison and
            // multiply-assign sets.
            list.Add(new BinaryOperationNode(TypeCategories.AnyNum, TypeCategories.AnyNum, TypeCategories.AnyNum));
            list.Add(new BinaryOperationNode(TypeCategories.AnyTime, TypeCategories.AnyTime, TypeCategories.AnyTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyTod, TypeCategories.AnyTime, TypeCategories.AnyTod));
            list.Add(new BinaryOperationNode(TypeCategories.AnyDateAndTime, TypeCategories.AnyTime, TypeCategories.AnyDateAndTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyDateAndTime, TypeCategories.AnySignedInt, TypeCategories.AnyDateAndTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyTod, TypeCategories.AnySignedInt, TypeCategories.AnyTod));
            list.Add(new BinaryOperationNode(TypeCategories.AnyNumericTime, TypeCategories.AnySignedInt, TypeCategories.AnyNumericTime));
        }

        /// <summary>
        /// Besides number with number, numeric time may be paired with an integer in either order,
        /// 3 entries.
        /// </summary>
        private void CreateBinaryOperationListForMultiplication(List<BinaryOperationNode> list)
        {
            list.Add(new BinaryOperationNode(TypeCategories.AnyNum, TypeCategories.AnyNum, TypeCategories.AnyNum));
            list.Add(new BinaryOperationNode(TypeCategories.AnyNumericTime, TypeCategories.AnyInt, TypeCategories.AnyNumericTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyInt, TypeCategories.AnyNumericTime, TypeCategories.AnyNumericTime));
        }

        /// <summary>
        /// Unlike multiplication, only the order numeric time then integer is listed, 2 entries;
        /// SI_DIV_ASSIGN reuses this set.
        /// </summary>
        private void CreateBinaryOperationListForDivision(List<BinaryOperationNode> list)
        {
            list.Add(new BinaryOperationNode(TypeCategories.AnyNum, TypeCategories.AnyNum, TypeCategories.AnyNum));
            list.Add(new BinaryOperationNode(TypeCategories.AnyNumericTime, TypeCategories.AnyInt, TypeCategories.AnyNumericTime));
        }

        /// <summary>
        /// Modulo accepts only integer categories, 1 entry.
        /// </summary>
        private void CreateBinaryOperationListForMod(List<BinaryOperationNode> list)
        {
            list.Add(new BinaryOperationNode(TypeCategories.AnyInt, TypeCategories.AnyInt, TypeCategories.AnyInt));
        }

        private void CreateBinaryOperationListForPower(List<BinaryOperationNode> list)
        {
            // The third category is AnyReal rather than AnyNum, unlike the other arithmetic
            // entries.
            list.Add(new BinaryOperationNode(TypeCategories.AnyNum, TypeCategories.AnyNum, TypeCategories.AnyReal));
        }

        /// <summary>
        /// AND, OR and XOR each produce the same single all-AnyBit entry through separate builders.
        /// </summary>
        private void CreateBinaryOperationListForAnd(List<BinaryOperationNode> list)
        {
            list.Add(new BinaryOperationNode(TypeCategories.AnyBit, TypeCategories.AnyBit, TypeCategories.AnyBit));
        }

        private void CreateBinaryOperationListForOr(List<BinaryOperationNode> list)
        {
            list.Add(new BinaryOperationNode(TypeCategories.AnyBit, TypeCategories.AnyBit, TypeCategories.AnyBit));
        }

        private void CreateBinaryOperationListForXor(List<BinaryOperationNode> list)
        {
            list.Add(new BinaryOperationNode(TypeCategories.AnyBit, TypeCategories.AnyBit, TypeCategories.AnyBit));
        }

        /// <summary>
        /// Equality and inequality get identical sets, 26 entries, from the shared builder.
        /// </summary>
        private void CreateBinaryOperationListForEqualTo(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForEqualToAndNotEqualTo(list);
        }

        private void CreateBinaryOperationListForNotEqualTo(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForEqualToAndNotEqualTo(list);
        }

        /// <summary>
        /// The four ordering comparisons get identical sets, the 21 comparison entries.
        /// </summary>
        private void CreateBinaryOperationListForGreaterThan(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForComparision(list);
        }

        private void CreateBinaryOperationListForGreaterThanOrEqualTo(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForComparision(list);
        }

        private void CreateBinaryOperationListForLessThan(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForComparision(list);
        }

        private void CreateBinaryOperationListForLessThanOrEqualTo(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForComparision(list);
        }

        /// <summary>
        /// 21 entries in six groups: numbers; unsigned integers against byte- or word-aligned
        /// strings in either order; AnyBit against itself and against either string kind; numeric
        /// time against signed integer; string pairs; and the time, date and BCD time kinds, each
        /// against itself.
        /// </summary>
        private void CreateBinaryOperationListForComparision(List<BinaryOperationNode> list)
        {
            list.Add(new BinaryOperationNode(TypeCategories.AnyNum, TypeCategories.AnyNum, TypeCategories.AnyNum));

            // Mixed pairs in this set take AnyBit as third category, while same-kind pairs repeat
            // their own category.
            list.Add(new BinaryOperationNode(TypeCategories.AnyUnsignedInt, TypeCategories.AnyByteAlignedString, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyUnsignedInt, TypeCategories.AnyWordAlignedString, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyByteAlignedString, TypeCategories.AnyUnsignedInt, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyWordAlignedString, TypeCategories.AnyUnsignedInt, TypeCategories.AnyBit));

            list.Add(new BinaryOperationNode(TypeCategories.AnyBit, TypeCategories.AnyBit, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyBit, TypeCategories.AnyByteAlignedString, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyByteAlignedString, TypeCategories.AnyBit, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyBit, TypeCategories.AnyWordAlignedString, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyWordAlignedString, TypeCategories.AnyBit, TypeCategories.AnyBit));

            list.Add(new BinaryOperationNode(TypeCategories.AnyNumericTime, TypeCategories.AnySignedInt, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnySignedInt, TypeCategories.AnyNumericTime, TypeCategories.AnyBit));

            // Strings of the same alignment repeat their category, and the two mixed-alignment
            // entries below take AnyBit.
            list.Add(new BinaryOperationNode(TypeCategories.AnyByteAlignedString, TypeCategories.AnyByteAlignedString, TypeCategories.AnyByteAlignedString));
            list.Add(new BinaryOperationNode(TypeCategories.AnyWordAlignedString, TypeCategories.AnyWordAlignedString, TypeCategories.AnyWordAlignedString));
            list.Add(new BinaryOperationNode(TypeCategories.AnyWordAlignedString, TypeCategories.AnyByteAlignedString, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyByteAlignedString, TypeCategories.AnyWordAlignedString, TypeCategories.AnyBit));

            // Each date and time kind is listed here only against itself; pairing numeric time
            // with a signed integer is covered above.
            list.Add(new BinaryOperationNode(TypeCategories.AnyNumericTime, TypeCategories.AnyNumericTime, TypeCategories.AnyNumericTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyTod, TypeCategories.AnyTod, TypeCategories.AnyTod));
            list.Add(new BinaryOperationNode(TypeCategories.AnyDateWithoutTime, TypeCategories.AnyDateWithoutTime, TypeCategories.AnyDateWithoutTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyDateAndTime, TypeCategories.AnyDateAndTime, TypeCategories.AnyDateAndTime));
            list.Add(new BinaryOperationNode(TypeCategories.AnyBcdTime, TypeCategories.AnyBcdTime, TypeCategories.AnyBcdTime));
        }

        /// <summary>
        /// Starts from the 21 comparison entries and adds 5: variant, parameter and instance
        /// categories each against themselves, and AnyRef against AnyParameter in either order with
        /// AnyBit third.
        /// </summary>
        private void CreateBinaryOperationListForEqualToAndNotEqualTo(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForComparision(list);
            list.Add(new BinaryOperationNode(TypeCategories.AnyVariantType, TypeCategories.AnyVariantType, TypeCategories.AnyVariantType));
            list.Add(new BinaryOperationNode(TypeCategories.AnyParameter, TypeCategories.AnyParameter, TypeCategories.AnyParameter));
            list.Add(new BinaryOperationNode(TypeCategories.AnyInstance, TypeCategories.AnyInstance, TypeCategories.AnyInstance));
            list.Add(new BinaryOperationNode(TypeCategories.AnyRef, TypeCategories.AnyParameter, TypeCategories.AnyBit));
            list.Add(new BinaryOperationNode(TypeCategories.AnyParameter, TypeCategories.AnyRef, TypeCategories.AnyBit));
        }

        private void CreateBinaryOperationListForDivEqualTo(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForDivision(list);
        }

        /// <summary>
        /// Same as multiplication except that the order integer then numeric time is absent, 2
        /// entries.
        /// </summary>
        private void CreateBinaryOperationListForMulEqualTo(List<BinaryOperationNode> list)
        {
            list.Add(new BinaryOperationNode(TypeCategories.AnyNum, TypeCategories.AnyNum, TypeCategories.AnyNum));
            list.Add(new BinaryOperationNode(TypeCategories.AnyNumericTime, TypeCategories.AnyInt, TypeCategories.AnyNumericTime));
        }

        /// <summary>
        /// Only the 7 shared entries, without the date plus time-of-day entry that SI_PLUS_EXPR
        /// adds.
        /// </summary>
        private void CreateBinaryOperationListForPlusEqualTo(List<BinaryOperationNode> list)
        {
            this.CreateBinaryOperationListForAdditionAndSubstraction(list);
        }
    }
}
