/*
 * Stand-in for the renderer's image library (outside code that is not here): the image operator
 * CArNativeImageChannelAdd (declared in src/LanmeZo) that adds one light channel, scaled by its colour, to a
 * sum image. Both images hold r, g, b floats per pixel.
 */
internal unsafe partial struct CArNativeImageChannelAdd
{
    public void Apply(float* pDst, float* pChannel, int nPixels, float* pColor)
    {
        for (int i = 0; i < nPixels; i++)
            for (int k = 0; k < 3; k++)
                pDst[3 * i + k] += pChannel[3 * i + k] * pColor[k];
    }
}
