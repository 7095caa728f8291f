/*
 * Stand-in for the renderer's light flag bits (outside code): the bits of CArLight.m_Flags and
 * CArLight.m_Flags2 that the light dialogs set and clear.
 */
public enum LAR_LIGHTFLAGS : uint
{
    LAR_LIGHTFLAGS_TURNEDON = 0x1,
    LAR_LIGHTFLAGS_VISIBLE = 0x2,
    LAR_LIGHTFLAGS_WATTS = 0x4,
    LAR_LIGHTFLAGS_OUTPUTFROMFILE = 0x8,
}

public enum LAR_LIGHTFLAGS2 : uint
{
    LAR_LIGHTFLAGS2_USEOBJCOLOR = 0x1,
}
