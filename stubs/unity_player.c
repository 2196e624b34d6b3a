/* Stand-in for Unity's native player: embeds Mono, serves the engine's internal calls and runs the game's exe. */
#include <stdlib.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/mono-config.h>

static MonoBoolean auto_streaming;

static MonoBoolean get_auto_streaming(void) { return auto_streaming; }

static void set_auto_streaming(MonoBoolean value) { auto_streaming = value; }

static MonoString *get_auto_streaming_url_root(void)
{
    const char *root = getenv("AUTOSTREAMING_URL_ROOT");
    return mono_string_new(mono_domain_get(), root ? root : "");
}

int main(int argc, char **argv)
{
    mono_config_parse(NULL);
    MonoDomain *domain = mono_jit_init(argv[1]);
    mono_add_internal_call("UnityEngine.AutoStreaming::get_autoStreaming", get_auto_streaming);
    mono_add_internal_call("UnityEngine.AutoStreaming::set_autoStreaming", set_auto_streaming);
    mono_add_internal_call("UnityEngine.AutoStreaming::GetAutoStreamingUrlRoot", get_auto_streaming_url_root);
    MonoAssembly *assembly = mono_domain_assembly_open(domain, argv[1]);
    return assembly ? mono_jit_exec(domain, assembly, argc - 1, argv + 1) : 1;
}
