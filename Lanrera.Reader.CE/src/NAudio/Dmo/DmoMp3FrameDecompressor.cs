using NAudio.Wave;

namespace NAudio.Dmo
{
}
