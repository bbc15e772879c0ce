// Stand-in for Boo.Lang.Runtime, which MainMenue and MenueStore import and no package serves: the namespace alone.
namespace Boo.Lang.Runtime
{
}
