/*
 * Starts the remote play client. Main first narrows where Windows searches for DLLs, preloads a
 * fixed set of System32 modules, and then takes a named mutex so that only one instance runs. The
 * owning instance calls check_init_function, which loads a native library from the start-up folder
 * and fills the static delegates in RemotePlayCtlMethods from its exports, and then runs the
 * RemotePlayWindows form until it closes. A second launch instead posts WM_SHOWME to every
 * top-level window and exits. The delegates are process-wide shared state, so code that calls them
 * depends on check_init_function having bound them first.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RemoteplayUI
{
    /// <summary>
    /// Holds no fields of its own, so everything the start-up sequence sets up lives in
    /// RemotePlayCtlMethods, in the loader's module list and in the named mutex.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Loads the native streaming library from the start-up folder and binds each required
        /// export to its static delegate in RemotePlayCtlMethods. It returns false when the library
        /// does not load or as soon as one export is missing.
        /// </summary>
        private static bool check_init_function()
        {
            // The path is made by plain concatenation of the start-up folder and M_121, and
            // nothing inserts a separator between the two parts. LOAD_WITH_ALTERED_SEARCH_PATH
            // makes Windows look for this library's own dependencies starting in the folder it was
            // loaded from, not in the executable's folder.
            IntPtr dll_rp_hook_dll = Kernel32Methods.LoadLibraryEx(Application.StartupPath + MagicValue.M_121, IntPtr.Zero, RemoteplayUI.Kernel32Methods.LOAD_WITH_ALTERED_SEARCH_PATH);

            // A zero handle means the load failed. Control then skips every binding and reaches
            // the final return, which yields false.
            if (dll_rp_hook_dll != IntPtr.Zero)
            {
                // Each export is found by exact name in the module just loaded. The lookups run in
                // a fixed order, and the first one that returns zero ends the method with false.
                // Delegates bound before that point stay assigned, and later fields keep whatever
                // value they had before.
                IntPtr dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11d);

#pragma warning disable IDE0017

                {
                    // GetProcAddress returns zero when the module has no export by that name.
                    // Marshal.GetDelegateForFunctionPointer rejects a zero pointer with an
                    // exception, so every lookup is checked before it is converted.
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // GetDelegateForFunctionPointer wraps the raw address in a delegate of the
                    // named type. The runtime relies on that type's parameters and calling
                    // convention matching the native export, and nothing here checks them, so
                    // editing a FunctionN declaration changes how the native code is called.
                    RemotePlayCtlMethods.initPtr = (RemotePlayCtlMethods.Function1)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function1));

                    // The same local is reused for every lookup. Only its latest value matters,
                    // because each value is checked and converted before the next lookup
                    // overwrites it.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_10C);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // Each lookup-and-bind pair is independent of the others. A new export can go
                    // anywhere in the sequence, but it then becomes one more condition for the
                    // method to return true.
                    RemotePlayCtlMethods.sendvideohPtr = (RemotePlayCtlMethods.Function2)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function2));

                    // The method only binds the delegates and never calls one. The order here is
                    // lookup order, not an order in which the native functions must run.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_112);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // Because check_init_function is private and Main calls it once, each of these
                    // static fields is assigned at most once per process by this code.
                    RemotePlayCtlMethods.constartPtr = (RemotePlayCtlMethods.Function3)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function3));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_114);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // Static fields keep the delegate objects reachable for the life of the
                    // process. The garbage collector therefore never frees a wrapper while other
                    // code may still call it.
                    RemotePlayCtlMethods.setvideoresPtr = (RemotePlayCtlMethods.Function4)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function4));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_116);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.setbwspeedPtr = (RemotePlayCtlMethods.Function5)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function5));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_118);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.setvideofpsPtr = (RemotePlayCtlMethods.Function6)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function6));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_122);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // M_122 names this export on its own; later, M_122 joined with M_12e names a
                    // different one.
                    RemotePlayCtlMethods.conabrtPtr = (RemotePlayCtlMethods.Function7)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function7));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12a);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.finPtr = (RemotePlayCtlMethods.Function8)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function8));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11e);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.startcapPtr = (RemotePlayCtlMethods.Function9)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function9));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_120);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // The name M_120 is reused further down as the first part of several longer
                    // names, with M_11d, M_11c or an integer appended after it.
                    RemotePlayCtlMethods.stopcapPtr = (RemotePlayCtlMethods.Function10)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function10));


                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12b);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // M_12b names geterrPtr's export here. The same part is later the first half
                    // of M_12b + M_131 and the second half of M_138 + M_12b.
                    RemotePlayCtlMethods.geterrPtr = (RemotePlayCtlMethods.Function13)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function13));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11a);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.getcliverPtr = (RemotePlayCtlMethods.Function14)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function14));

                    // The name is M_11d, already looked up alone for initPtr, with M_12d appended.
                    // GetProcAddress matches names exactly, so the joined string selects an export
                    // distinct from the first one.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11d + MagicValue.M_12d);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.resizewinPtr = (RemotePlayCtlMethods.Function15)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function15));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12e);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.senddeterPtr = (RemotePlayCtlMethods.Function16)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function16));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12f);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // M_12f on its own binds sendPadPtr. The same part then begins four other
                    // names: with M_130, M_12c, M_139 and M_137 after it.
                    RemotePlayCtlMethods.sendPadPtr = (RemotePlayCtlMethods.Function101)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function101));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_130);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // M_130 is the part reused most often as a suffix in the names below. Changing
                    // its value would change every one of those names at once.
                    RemotePlayCtlMethods.togloPtr = (RemotePlayCtlMethods.Function102)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function102));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_131);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.swloPtr = (RemotePlayCtlMethods.Function103)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function103));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_132);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.mvloPtr = (RemotePlayCtlMethods.Function104)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function104));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_133);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.startpinPtr = (RemotePlayCtlMethods.Function105)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function105));


                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11b);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.inputpassPtr = (RemotePlayCtlMethods.Function106)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function106));

                    // The name is M_12f followed by M_130, both of which were looked up alone just
                    // above for sendPadPtr and togloPtr.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12f + MagicValue.M_130);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.isps4regPtr = (RemotePlayCtlMethods.Function107)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function107));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_138);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.clistartPtr = (RemotePlayCtlMethods.Function108)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function108));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_127);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.starthomePtr = (RemotePlayCtlMethods.Function109)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function109));

                    // M_12b, which alone names geterrPtr's export, is extended with M_131 to reach
                    // a separate export.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12b + MagicValue.M_131);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.startinetPtr = (RemotePlayCtlMethods.Function110)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function110));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_139);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.startdiagnatPtr = (RemotePlayCtlMethods.Function111)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function111));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_13b);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.getpadbatPtr = (RemotePlayCtlMethods.Function113)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function113));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_134);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.getnpconfPtr = (RemotePlayCtlMethods.Function114)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function114));

                    // M_138, the name behind clistartPtr, has M_12b appended. Part order matters,
                    // since M_12b + M_138 would be a different string.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_138 + MagicValue.M_12b);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.removeregkeyPtr = (RemotePlayCtlMethods.Function115)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function115));

                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.isoppadPtr = (RemotePlayCtlMethods.Function116)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function116));

                    // M_134 and M_13b also name exports on their own, bound to getnpconfPtr and
                    // getpadbatPtr. Their joined string is looked up as a third, separate name.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_134 + MagicValue.M_13b);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.getfpsPtr = (RemotePlayCtlMethods.Function117)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function117));


                    // M_133 joined with M_130, following the same two-part pattern as the names
                    // around it.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_133 + MagicValue.M_130);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.getnatPtr = (RemotePlayCtlMethods.Function118)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function118));


                    // M_121 here forms part of an export name, while at the top of the method the
                    // same member was appended to the start-up folder to build the library path.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_121 + MagicValue.M_13c);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.getratevaluePtr = (RemotePlayCtlMethods.Function119)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function119));


                    // M_139 alone binds startdiagnatPtr. With M_12d appended it names this export,
                    // and the same M_12d suffix also follows M_11d for resizewinPtr.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_139 + MagicValue.M_12d);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.videotermPtr = (RemotePlayCtlMethods.Function120)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function120));


                    // M_13b + M_130 is tried after getpadbatPtr has already used M_13b alone.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_13b + MagicValue.M_130);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.setoidPtr = (RemotePlayCtlMethods.Function121)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function121));


                    // M_117 never appears alone in this method. It only starts joined names, here
                    // with M_134 and just below with M_130.
                    dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_117 + MagicValue.M_134);
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    RemotePlayCtlMethods.isconpadPtr = (RemotePlayCtlMethods.Function122)Marshal.GetDelegateForFunctionPointer(
                        dlpProcAdr, typeof(RemotePlayCtlMethods.Function122));

#region fusion_support
                    {
                        // The exports inside the fusion_support region are just as mandatory as
                        // those before it. A missing one still makes the whole method return
                        // false, because the region is only an editor grouping and changes no
                        // control flow.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_113 + MagicValue.M_130);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.setoskPtr = (RemotePlayCtlMethods.Function123)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function123));

                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_117 + MagicValue.M_130);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.setoskinPtr = (RemotePlayCtlMethods.Function124)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function124));

                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11b + MagicValue.M_130);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.notifyoskstopPtr = (RemotePlayCtlMethods.Function125)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function125));

                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12f + MagicValue.M_12c);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.getoskparam = (RemotePlayCtlMethods.Function126)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function126));

                        // M_122 + M_12e joins the names of the conabrtPtr and senddeterPtr exports
                        // into a third name.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_122 + MagicValue.M_12e);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.getoskfilterPtr = (RemotePlayCtlMethods.Function127)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function127));

                        // M_120 + M_11d and the next name, M_120 + M_11c, differ only in their
                        // second part. Each is still checked on its own.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_120 + MagicValue.M_11d);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.susvideoPtr = (RemotePlayCtlMethods.Function128)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function128));

                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_120 + MagicValue.M_11c);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.resvideoPtr = (RemotePlayCtlMethods.Function129)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function129));

                        // M_135 appears only as a prefix, here with M_130 and later with M_137.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_135 + MagicValue.M_130);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.iswifiPtr = (RemotePlayCtlMethods.Function130)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function130));

                        // M_113 + M_137 and the following M_113 + M_133 share their first part
                        // with setoskPtr's name, M_113 + M_130.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_113 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.startmicPtr = (RemotePlayCtlMethods.Function131)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function131));

                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_113 + MagicValue.M_133);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        RemotePlayCtlMethods.stopmicPtr = (RemotePlayCtlMethods.Function132)Marshal.GetDelegateForFunctionPointer(
                            dlpProcAdr, typeof(RemotePlayCtlMethods.Function132));

                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_135 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }

                        // From here on each pair is written more compactly, but the rule is
                        // unchanged: check for zero, return false on a miss, otherwise convert and
                        // store.
                        RemotePlayCtlMethods.setmutPtr = (RemotePlayCtlMethods.Function133)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function133));
                        // M_137 is joined with itself, so the name is that part written twice in a
                        // row.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.regmicvolPtr = (RemotePlayCtlMethods.Function134)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function134));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_119 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.unregmicvolPtr = (RemotePlayCtlMethods.Function135)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function135));
                        // M_124 + M_130 and the next name, M_123 + M_130, differ only in their
                        // first part.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_124 + MagicValue.M_130);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.enablebiPtr = (RemotePlayCtlMethods.Function136)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function136));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_123 + MagicValue.M_130);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.sendmainwindowhandlePtr = (RemotePlayCtlMethods.Function137)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function137));
                        // If M_120 is a string, C# + with an integer appends the integer's decimal
                        // text, so this name is M_120 followed by the character 1. That makes it a
                        // different name from the stopcapPtr export, which uses M_120 alone.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_120 + 1);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getoskDisplayedTextPtr = (RemotePlayCtlMethods.Function138)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function138));
                        // M_130 + M_131 reverses nothing: togloPtr and swloPtr use the two parts
                        // alone, and this is a third, joined name.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_130 + MagicValue.M_131);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setConnecttionTargetPtr = (RemotePlayCtlMethods.Function139)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function139));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_13d);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setaccountidPtr = (RemotePlayCtlMethods.Function140)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function140));
                        // M_137 + M_139 names isHdrSupportedPtr's export, and the same two parts
                        // form the shared prefix of the keyboard-related names further down.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_139);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.isHdrSupportedPtr = (RemotePlayCtlMethods.Function141)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function141));
                        // M_11d + M_13d and the next name, M_11d + M_139, build on the M_11d part
                        // used by the very first lookup.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11d + MagicValue.M_13d);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setEnableHdrStreamPtr = (RemotePlayCtlMethods.Function142)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function142));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11d + MagicValue.M_139);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getRegisteredDeviceInfoPtr = (RemotePlayCtlMethods.Function143)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function143));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_139 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.requestDeviceListPtr = (RemotePlayCtlMethods.Function144)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function144));
                        // M_139 + M_13e differs from the previous name, M_139 + M_137, only in its
                        // suffix.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_139 + MagicValue.M_13e);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getDeviceListPtr = (RemotePlayCtlMethods.Function145)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function145));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_13d + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setAccessTokenPtr = (RemotePlayCtlMethods.Function146)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function146));
                        // M_12c is a suffix in the other joined names. Here it leads, followed by
                        // M_13c.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12c + MagicValue.M_13c);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setSelectedDeviceListIndexPtr = (RemotePlayCtlMethods.Function147)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function147));
                        // M_136 + M_130 and the next name, M_136 + M_137, are the only names that
                        // use M_136.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_136 + MagicValue.M_130);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getConnecttionTargetPtr = (RemotePlayCtlMethods.Function148)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function148));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_136 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getSelectedDeviceListIndexPtr = (RemotePlayCtlMethods.Function149)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function149));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_12c);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.requestTargetOnStandbyPtr = (RemotePlayCtlMethods.Function150)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function150));
                        // M_137 + M_130 is a different string from M_117 + M_130 or M_135 + M_130
                        // above, even though all three end with M_130.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_130);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.requestTargetToHomeScreenPtr = (RemotePlayCtlMethods.Function151)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function151));
                        // M_134 is joined with itself, in the same way M_137 was earlier.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_134 + MagicValue.M_134);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.checkUpdatePtr = (RemotePlayCtlMethods.Function152)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function152));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_134 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getUpdateInfoPtr = (RemotePlayCtlMethods.Function153)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function153));
                        // M_133 + M_137 and the next name, M_133 + M_139, extend the M_133 part
                        // that startpinPtr uses alone.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_133 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setMuteStatePtr = (RemotePlayCtlMethods.Function154)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function154));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_133 + MagicValue.M_139);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getPadInfomationPtr = (RemotePlayCtlMethods.Function155)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function155));
                        // M_131 + M_137 and the next name, M_131 + M_139, extend swloPtr's M_131.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_131 + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getAccountIdPtr = (RemotePlayCtlMethods.Function156)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function156));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_131 + MagicValue.M_139);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.IsChildAccountPtr = (RemotePlayCtlMethods.Function157)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function157));
                        // M_12f + M_139 is followed by M_12f + M_137, which uses the same first
                        // part with a different suffix.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12f + MagicValue.M_139);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.isConnectedStandardPs4Ptr = (RemotePlayCtlMethods.Function158)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function158));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_12f + MagicValue.M_137);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setLockKeyboardPtr = (RemotePlayCtlMethods.Function159)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function159));
                        // This run of names shares the prefix M_137 + M_139 and differs only in
                        // the integer at the end. C# evaluates + from left to right, so when the
                        // parts are strings they are joined first and the integer is appended as
                        // decimal digits: 0x1 adds 1, 0x5 adds 5, 0x17 adds 23, 0x3 adds 3, 0xF
                        // adds 15 and 0x13 adds 19.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_139 + 0x1);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.addKeyboardPtr = (RemotePlayCtlMethods.Function160)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function160));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_139 + 0x5);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.removeKeyboardPtr = (RemotePlayCtlMethods.Function161)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function161));
                        // Because the integer is appended in decimal, 0x17 here contributes the
                        // digits 23, not 17. Written as hex or decimal, it is the same number.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_139 + 0x17);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setKeyboardDataPtr = (RemotePlayCtlMethods.Function162)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function162));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_139 + 0x3);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.resetKeyboardDataPtr = (RemotePlayCtlMethods.Function163)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function163));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_139 + 0xF);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.enableKeyboardInputPtr = (RemotePlayCtlMethods.Function164)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function164));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_139 + 0x13);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setTextScalePtr = (RemotePlayCtlMethods.Function165)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function165));
                        // The same scheme uses M_13f in the middle position: M_137 + M_13f with
                        // 0x1 here and 0x5 next.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_13f + 0x1);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.setVolumeForAppSpeakerPtr = (RemotePlayCtlMethods.Function166)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function166));
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_137 + MagicValue.M_13f + 0x5);
                        if (dlpProcAdr == IntPtr.Zero)
                        {
                            return false;
                        }
                        RemotePlayCtlMethods.getVolumeForAppSpeakerPtr = (RemotePlayCtlMethods.Function167)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function167));
                        // This is the last lookup inside the inner block. Its result is checked
                        // after the block closes, which works because dlpProcAdr belongs to the
                        // enclosing scope.
                        dlpProcAdr = Kernel32Methods.GetProcAddress(dll_rp_hook_dll, MagicValue.M_11d + MagicValue.M_12c + 0x1);
                    }

                    // This check covers the M_11d + M_12c + 0x1 lookup just above. Removing it
                    // would let a zero pointer reach the final conversion.
                    if (dlpProcAdr == IntPtr.Zero)
                    {
                        return false;
                    }

                    // Reaching this assignment means every lookup in the sequence succeeded, so
                    // every delegate listed above is now bound.
                    RemotePlayCtlMethods.setNpIdInfoPtr = (RemotePlayCtlMethods.Function168)Marshal.GetDelegateForFunctionPointer(dlpProcAdr, typeof(RemotePlayCtlMethods.Function168));
                }
                #endregion
            }

            // The handle is zero only when the library failed to load, so this returns false on
            // that path and true after a full binding run. The handle is then dropped without
            // freeing the module, which keeps every bound delegate pointing into loaded code.
            return dll_rp_hook_dll != IntPtr.Zero;
        }

        /// <summary>
        /// Loads a fixed list of modules, searching only System32, and ignores whether each load
        /// succeeds. When a later load names one of these modules without a full path, Windows
        /// reuses the copy already in the process rather than searching other folders.
        /// </summary>
        private static void preload_dlls()
        {
            // LOAD_LIBRARY_SEARCH_SYSTEM32 limits each lookup to the System32 folder. A name not
            // found there just yields a zero handle, and the method carries on with the next load.
            IntPtr firstModule = Kernel32Methods.LoadLibraryEx(MagicValue.M_149, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            IntPtr secondModule = Kernel32Methods.LoadLibraryEx(MagicValue.M_14c, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            IntPtr thirdModule = Kernel32Methods.LoadLibraryEx(MagicValue.M_15a, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);

            // The loads run in the listed order. A module already in the process from an earlier
            // load only has its reference count raised.
            Kernel32Methods.LoadLibraryEx(MagicValue.M_151, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            Kernel32Methods.LoadLibraryEx(MagicValue.M_158, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            Kernel32Methods.LoadLibraryEx(MagicValue.M_142, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            Kernel32Methods.LoadLibraryEx(MagicValue.M_15f, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);

            Kernel32Methods.LoadLibraryEx(MagicValue.M_14b, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            Kernel32Methods.LoadLibraryEx(MagicValue.M_14e, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            Kernel32Methods.LoadLibraryEx(MagicValue.M_152, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);

            Kernel32Methods.LoadLibraryEx(MagicValue.M_147, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            Kernel32Methods.LoadLibraryEx(MagicValue.M_14f, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
            Kernel32Methods.LoadLibraryEx(MagicValue.M_156, IntPtr.Zero, Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);
        }

        /// <summary>
        /// アプリケーションのメインエントリーポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            // This runs before any other load, so the preloads and the native library all see the
            // changed search path. SetDllDirectory replaces the single process-wide extra search
            // directory with M_076.
            bool dllDirectorySet = Kernel32Methods.SetDllDirectory(MagicValue.M_076);
            // With LOAD_LIBRARY_SEARCH_SYSTEM32, later LoadLibraryEx calls that pass no
            // LOAD_LIBRARY_SEARCH flag fall back to System32 as their default search location.
            bool defaultDirectoriesSet = Kernel32Methods.SetDefaultDllDirectories(Kernel32Methods.LOAD_LIBRARY_SEARCH_SYSTEM32);

            // Preloading happens before the mutex test, so even a second launch that only posts a
            // message loads these modules before it exits.
            preload_dlls();

            // A named mutex is a single kernel object shared by every process that opens the same
            // name, which is how separate launches detect each other. Passing false opens or
            // creates it without taking ownership, leaving that to WaitOne.
            var mutex = new System.Threading.Mutex(false, MagicValue.M_15e);

            // ぶら下がったミューテックスの捕獲を防ぐため、例外の捕捉でホールド維持.
            bool isMutexHold = false;
            try
            {
                // With a zero timeout, WaitOne tests and returns at once. True means this thread
                // now owns the mutex, and false means another live holder has it.
                isMutexHold = mutex.WaitOne(0, false);
            }
            catch (System.Threading.AbandonedMutexException)
            {
                // 上記例外はホールド維持の合図なので握り潰す
                isMutexHold = true;
            }

            // Only the owner goes on to start up. The mutex stays held through the whole
            // Application.Run, so any launch during that time takes the else branch.
            if (isMutexHold)
            {
                // The binding result only decides whether visual styles and the text rendering
                // default are applied. The form is run in both cases.
                if (check_init_function())
                {
                    // Both calls must come before the first window is created.
                    // SetCompatibleTextRenderingDefault throws InvalidOperationException once a
                    // window exists, which is why they sit ahead of the RemotePlayWindows
                    // constructor.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                }

                // Application.Run blocks this STA thread until the form closes. ReleaseMutex then
                // runs on the same thread that acquired the mutex, which Windows requires; from
                // another thread it would throw ApplicationException.
                Application.Run(new RemotePlayWindows(true));

                // ミューテックスを開放する
                mutex.ReleaseMutex();
            }
            else
            {
                // Reached when another holder owns the mutex. HWND_BROADCAST posts WM_SHOWME to
                // every top-level window without waiting for any of them to handle it, and this
                // process then exits without creating a window.
                NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
            }

            // Close releases this process's handle in both branches, and in the owner branch it
            // runs after ReleaseMutex. Windows destroys the named mutex once every process has
            // closed its handle.
            mutex.Close();
        }
    }
}
