// Plain stand-in for the RotaryHeart physics extension plug-in: the scripts only name it in a using
// line, so it is an empty namespace.
namespace RotaryHeart.Lib.PhysicsExtension { }
