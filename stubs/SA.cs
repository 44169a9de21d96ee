// Plain stand-in for the SA game-services plug-in: the scripts only name it in using lines, so it is
// an empty namespace.
namespace SA { }
