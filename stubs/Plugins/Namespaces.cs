// Stand-in for plug-ins whose namespaces the scripts only import: DOTween, iTS PickCollect, Standard Assets input.
namespace DG.Tweening
{
}

namespace iTS.PickCollect
{
}

namespace UnityStandardAssets.CrossPlatformInput
{
}
