// Stand-in for the mshtml interop assembly, which no NuGet package serves here: BuildWorkout.cs
// names the namespace in a using and uses nothing from it.
namespace mshtml { }
