/*
 * Read and write access as combinable flags, where READ_WRITE sets both bits (3).
 */
using System;

namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	[Flags]
	public enum EDDL_HANDLING
	{
		DD_HANDLING_READ = 1,
		DD_HANDLING_WRITE = 2,
		DD_HANDLING_READ_WRITE = DD_HANDLING_READ | DD_HANDLING_WRITE
	}
}
