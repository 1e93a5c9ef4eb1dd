// Five files say "using Att;" but use nothing from it; the empty namespace lets them compile.
namespace Att { }
