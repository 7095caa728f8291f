// Stand-in for the renderer's light destructor that the ATL library's light destroy functions call: the stand-in
// light holds no resources, so destroying it clears its storage.
internal unsafe partial class Module1
{
    internal static void DestroyLight(CArLight* light)
    {
        for (int i = 0; i < sizeof(CArLight); i++) ((byte*)light)[i] = 0;
    }
}
