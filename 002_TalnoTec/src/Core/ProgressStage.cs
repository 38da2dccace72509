/*
 * Names the build stages that progress can be reported for, from source retrieval to inserting
 * static data.
 */
namespace SelsaRen.Build.Core
{
	/// <summary>
	/// ProgressStage enum 
	/// </summary>
	internal enum ProgressStage
	{
		RetrievingFromSc,
		Reloading,
		Parsing,
		InvestigatingDependencies,
		GenerationSolution,
		CompilationSolution,
		GenerationScript,
		CheckingConnection,
		ExecutionScript,
		InsertingStaticData,
		Undefined
	}
}
