/// <summary>
/// Callback with no parameters or result, for passing a unit of work.
/// </summary>
internal delegate void WorkCallback();
