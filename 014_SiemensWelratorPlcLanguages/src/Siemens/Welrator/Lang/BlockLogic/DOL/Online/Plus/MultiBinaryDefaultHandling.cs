/*
 * Serves a code block's binary artifacts by binary type: the PLC loadable for Block, the
 * simulation loadable for Simulation and the virtual-PLC loadable for Virtual. HasBinary and
 * GetBinaryArtifact both resolve an accessor through GetLoadableModelAccessor and check that its
 * instance exists before reading. Block is reported as the active type, and Simulation and Virtual
 * as the passive ones.
 */
using Siemens.Welrator.Lang.Model.ModelAccess.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using System;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus;

internal class MultiBinaryDefaultHandling : IMultiBinaryTransformHandling
{
	/// <summary>
	/// Every accessor lookup starts from this block's core object. The constructor rejects null, so
	/// lookups need no null check.
	/// </summary>
	private readonly IBlock m_CodeBlock;

	public MultiBinaryDefaultHandling(IBlock codeBlock)
	{
		if (codeBlock == null)
		{
			throw new ArgumentNullException("codeBlock");
		}
		m_CodeBlock = codeBlock;
	}

	public virtual bool HasBinary(PlusBinaryType binaryType)
	{
		Siemens.Welrator.Lang.ModelAccess.IModelAccess<ILoadableDependentDataAccess> loadableModelAccessor = GetLoadableModelAccessor(binaryType);
		// A null accessor and a missing instance both count as no binary. An unknown type still
		// throws from GetLoadableModelAccessor rather than returning false.
		if (loadableModelAccessor == null || !loadableModelAccessor.InstanceExists)
		{
			return false;
		}
		return true;
	}

	public virtual byte[] GetBinaryArtifact(PlusBinaryType binaryType, PlusBinaryArtifacts binaryArtifacts)
	{
		Siemens.Welrator.Lang.ModelAccess.IModelAccess<ILoadableDependentDataAccess> loadableModelAccessor = GetLoadableModelAccessor(binaryType);
		if (loadableModelAccessor == null || !loadableModelAccessor.InstanceExists)
		{
			throw new NotSupportedException("no loadable binary available for " + binaryType.ToString());
		}
		// Each artifact kind reads one whole stream of the loadable into an array; for example,
		// metabinary reads MC7PlusData.
		switch (binaryArtifacts)
		{
		case PlusBinaryArtifacts.blocksignature:
			return loadableModelAccessor.ModelAccess.FamilyKey.ReadToArray();
		case PlusBinaryArtifacts.metabinary:
			return loadableModelAccessor.ModelAccess.MC7PlusData.ReadToArray();
		case PlusBinaryArtifacts.optimizeinfo:
			return loadableModelAccessor.ModelAccess.OptimizeInfoData.ReadToArray();
		case PlusBinaryArtifacts.immediateValues:
			return loadableModelAccessor.ModelAccess.ClosedImmediateData.ReadToArray();
		default:
			throw new ArgumentException("Unknown binaryArtifact: " + binaryArtifacts.ToString(), "binaryArtifacts");
		}
	}

	public virtual PlusBinaryType GetActiveBinaryType()
	{
		return PlusBinaryType.Block;
	}

	public virtual PlusBinaryType[] GetPassiveBinaryTypes()
	{
		// A new array is built on each call, so a caller that changes it does not affect later
		// calls.
		return new PlusBinaryType[2]
		{
			PlusBinaryType.Simulation,
			PlusBinaryType.Virtual
		};
	}

	internal virtual Siemens.Welrator.Lang.ModelAccess.IModelAccess<ILoadableDependentDataAccess> GetLoadableModelAccessor(PlusBinaryType binaryType)
	{
		if (binaryType == PlusBinaryType.Block)
		{
			return LoadableDependentDataAccess.PlcLoadableFromCodeBlock(m_CodeBlock.CoreObject);
		}
		if (binaryType == PlusBinaryType.Simulation)
		{
			return LoadableDependentDataAccess.SimulationLoadableFromCodeBlock(m_CodeBlock.CoreObject);
		}
		if (binaryType == PlusBinaryType.Virtual)
		{
			return LoadableDependentDataAccess.VPlcLoadableFromCodeBlock(m_CodeBlock.CoreObject);
		}
		// Any enum value other than these three lands here.
		throw new ArgumentException("cannot return an binary artefact for undefined/unknown PlusBinaryType");
	}
}
