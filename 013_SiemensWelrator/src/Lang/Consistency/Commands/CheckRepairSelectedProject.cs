/*
 * Collects every object in the project's persistence whose type matches one of twenty listed
 * types, wherever the selection sits; the selected object supplies only its name and its
 * persistence. QueryBuilder joins the type names into a comma list and wraps it in a
 * DERIVED(TYPES(...)) select. GetSplObjects then runs that select against the project context.
 */
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Debugging;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.ProDiag;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Model.Structures;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    internal class CheckRepairSelectedProject : ConsistencyChecksBase
    {
        internal override string LoggingName { get; set; }

        internal override IList<ICoreObject> HandleSelectedObject(ICoreObject selectedObject)
        {
            LoggingName = selectedObject.GetName();
            return GetAllSplObjects(selectedObject.Context.Persistence);
        }

        private static IList<ICoreObject> GetAllSplObjects(ICorePersistence persistence)
        {
            // All twenty types go into one query string, so the project is queried once.
            var builder = new QueryBuilder()
                .WithObjectType(S7ControllerTargetData.FullName)
                .WithObjectType(CodeBlockData.FullName)
                .WithObjectType(DataBlockData.FullName)
                .WithObjectType(UserTypeData.FullName)
                .WithObjectType(VarTableData.FullName)
                .WithObjectType(BlockInterfaceContainerBase.FullName)
                .WithObjectType(BlockCommentCategoryData.FullName)
                .WithObjectType(SystemDatatypeData.FullName)
                .WithObjectType(FunctionBlockTemplateData.FullName)
                .WithObjectType(IECPLInstructionData.FullName)
                .WithObjectType(ProgramInformationSourceData.FullName)
                .WithObjectType(ProgramInformationResultData.FullName)
                .WithObjectType(EAMTZTagTableData.FullName)
                .WithObjectType(EAMTZTagData.FullName)
                .WithObjectType(WelratorConstantTagData.FullName)
                .WithObjectType(UserTypeDataByCopyTypeObject.FullName)
                .WithObjectType(CodeBlockDataByCopyTypeObject.FullName)
                .WithObjectType(UnitData.FullName)
                .WithObjectType(SupervisionContainerData.FullName)
                .WithObjectType(BlockInstSupervisionContainerData.FullName);

            return GetSplObjects(persistence, builder.Build());
        }

        private static IList<ICoreObject> GetSplObjects(ICorePersistence persistence, string queryString)
        {
            // The persistence turns the query text into an expression before it is run in the
            // project context.
            var IQueryExpression = persistence.CreateQuery(queryString);
            using (var result = persistence.ProjectContext.GetCoreObjectCollection(IQueryExpression))
            {
                // ToArray copies the results before the collection is disposed, and the array is
                // returned as the IList.
                return result.ToArray();
            }
        }

        /// <summary>
        /// Builds the query text in one buffer: type names are appended first, and Build adds the
        /// fixed prefix and suffix.
        /// </summary>
        private sealed class QueryBuilder
        {
            readonly StringBuilder mStringBuilder = new StringBuilder();

            public QueryBuilder WithObjectType(string typename)
            {
                // Writes a separator only before the second and later names, so adding A then B
                // gives "A, B".
                if (mStringBuilder.Length > 0)
                    mStringBuilder.Append(", ");
                mStringBuilder.Append(typename);
                return this;
            }

            /// <summary>
            /// Inserts the prefix and appends the suffix in the same buffer, so each builder is
            /// meant to be built once; for A and B the text ends in "FROM DERIVED(TYPES(A, B))
            /// target".
            /// </summary>
            public string Build()
            {
                mStringBuilder.Insert(0,
                        "USING Siemens.Automation.DomainModel USING Siemens.Automation.ObjectFrame " +
                        "SELECT target.OBJECTS " +
                        "FROM DERIVED(TYPES(");
                mStringBuilder.Append(")) target");
                return mStringBuilder.ToString();
            }
        }
    }
}
