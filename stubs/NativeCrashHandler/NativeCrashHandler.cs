// Stand-in for the native crash handler library behind the crash-handler gate (003): one process-wide
// handler that, on a native crash, asks the gate for feedback through the registered callback and writes
// a crash report file into its cache path, unless the next dump was prevented. Nothing really crashes.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using std;

public struct NativeCrashHandler
{
    internal NativeString CachePath;
    internal NativeString Token;
    internal IntPtr GetCrashFeedback;
    internal bool PreventNextDump;
}

public static unsafe class InteropCrashHandlerGateway
{
    private static NativeCrashHandler* s_installed;

    public static NativeCrashHandler* Create()
    {
        var handler = (NativeCrashHandler*)Marshal.AllocHGlobal(sizeof(NativeCrashHandler));
        *handler = default;
        return handler;
    }

    public static void Initialize(NativeCrashHandler* handler, char* cachePath, char* token, IntPtr getCrashFeedback)
    {
        handler->CachePath.Assign(new string(cachePath));
        handler->Token.Assign(new string(token));
        handler->GetCrashFeedback = getCrashFeedback;
        s_installed = handler;
    }

    public static void PreventNextDump(NativeCrashHandler* handler)
    {
        handler->PreventNextDump = true;
    }

    public static void Release(NativeCrashHandler* handler)
    {
        if (s_installed == handler)
            s_installed = null;
        handler->CachePath.Free();
        handler->Token.Free();
        Marshal.FreeHGlobal((IntPtr)handler);
    }

    internal static void HandleCrash(string kind)
    {
        var handler = s_installed;
        if (handler == null)
            return;
        if (handler->PreventNextDump)
        {
            handler->PreventNextDump = false;
            return;
        }

        bool sendCrash = true;
        NativeString comments = default, name = default, email = default;
        if (handler->GetCrashFeedback != IntPtr.Zero)
        {
            var callback = (delegate* unmanaged[Stdcall]<bool*, NativeString*, NativeString*, NativeString*, void>)handler->GetCrashFeedback;
            callback(&sendCrash, &comments, &name, &email);
        }

        var cachePath = handler->CachePath.ToString();
        Directory.CreateDirectory(cachePath);
        File.WriteAllLines(Path.Combine(cachePath, "crash-" + Guid.NewGuid().ToString("N") + ".dmp"), new[]
        {
            "Crash: " + kind,
            "Token: " + handler->Token,
            "Send: " + sendCrash,
            "Comments: " + comments,
            "Name: " + name,
            "Email: " + email,
        });
        comments.Free();
        name.Free();
        email.Free();
    }
}

public static class NativeCrasher
{
    public static void NativeCrash()
    {
        InteropCrashHandlerGateway.HandleCrash("native");
    }

    public static void NativeSTLThreadCrash()
    {
        CrashOnThread("native STL thread");
    }

    public static void NativeWin32ThreadCrash()
    {
        CrashOnThread("native Win32 thread");
    }

    private static void CrashOnThread(string kind)
    {
        var thread = new Thread(() => InteropCrashHandlerGateway.HandleCrash(kind));
        thread.Start();
        thread.Join();
    }
}
