// Part of the device stand-ins (stubs/MeterStandIn, stubs/DTSLocalDevice), not project code: a
// pseudo-terminal in raw mode, linked under a serial port name that Mono's SerialPort lists (e.g.
// /dev/ttyUSB9).
using System;
using System.IO;
using System.Runtime.InteropServices;

static class Pty
{
    [DllImport("libc")] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern int open(string path, int flags);
    [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc")] static extern int tcsetattr(int fd, int when, byte[] termios);
    [DllImport("libc")] static extern int readlink(string path, byte[] buf, IntPtr size);
    [DllImport("libc")] static extern int symlink(string target, string link);
    [DllImport("libc")] public static extern IntPtr read(int fd, byte[] buf, IntPtr count);
    [DllImport("libc")] public static extern IntPtr write(int fd, byte[] buf, IntPtr count);
    [DllImport("libc")] public static extern int unlink(string path);

    const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0;

    /// <summary>
    /// Opens a pseudo-terminal and links it as link (a link left by an earlier run is replaced;
    /// anything else under that name stays). The terminal side is held open in raw mode, so reads
    /// on the returned master see nothing but what a port user writes, byte for byte; slaveName is
    /// the terminal's own name.
    /// </summary>
    public static int OpenLinked(string link, out string slaveName)
    {
        int master = posix_openpt(O_RDWR | O_NOCTTY);
        if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            throw new IOException("cannot open a pseudo-terminal");
        slaveName = Marshal.PtrToStringAnsi(ptsname(master));
        int slave = open(slaveName, O_RDWR | O_NOCTTY);
        byte[] termios = new byte[256];
        tcgetattr(slave, termios);
        cfmakeraw(termios);
        tcsetattr(slave, TCSANOW, termios);
        if (readlink(link, new byte[1], (IntPtr)1) >= 0)
            unlink(link);
        if (symlink(slaveName, link) != 0)
            throw new IOException("cannot link " + link + " to " + slaveName);
        return master;
    }
}
