/*
 * How SwapGrayPixels swaps colors; the code passes it by value and reads no member.
 */
internal enum en_color_swap_mode
{
}
