/*
 * Declares an empty class with no fields or methods.
 */
using System.Reflection.Emit;
using Siemens.Gms.Comm.RegexLib;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Types;
using SPT = Siemens.Pvss.Mgr.SingleProjectTree;

namespace Siemens.Pvss.Mgr.Intern
{
	class Iowa
	{
	}
}
