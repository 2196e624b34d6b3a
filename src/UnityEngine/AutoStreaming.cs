/*
 * Exposes the player's auto-streaming setting through natively bound static members, and derives a
 * custom cloud assets root by rewriting the ending of the native URL root.
 */
using System.Runtime.CompilerServices;
using UnityEngine.Bindings;
using System;

namespace UnityEngine
{
    [StaticAccessor("GetPlayerSettings()")]
    [NativeHeader("Runtime/Misc/PlayerSettings.h")]
    public static class AutoStreaming
    {
        public static extern bool autoStreaming { [MethodImpl(MethodImplOptions.InternalCall)] set; [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern private static string GetAutoStreamingUrlRoot();

        public static string CustomCloudAssetsRoot
        {
            get
            {
                string urlRootStr = GetAutoStreamingUrlRoot();
                // Length - 7 drops exactly this seven-character suffix, so a root such as
                // "xAS%252F" becomes "xCUS%252F"; any root without the suffix yields an empty
                // string.
                if (urlRootStr.EndsWith("AS%252F"))
                    return string.Format("{0}CUS%252F", urlRootStr.Substring(0, urlRootStr.Length - 7));

                return "";
            }
        }
    }
}
