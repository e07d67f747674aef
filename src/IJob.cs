/// <summary>
/// Contract for a unit of work run through its single Execute method.
/// </summary>
internal interface IJob
{
	void Execute();
}
