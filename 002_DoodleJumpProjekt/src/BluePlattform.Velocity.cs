/*
 * Holds each blue platform's own speed setting, starting at 15.
 */
namespace DoodleJump_Projekt
{
    partial class BluePlattform
    {
        public int SetVelocity = 15;
    }
}
