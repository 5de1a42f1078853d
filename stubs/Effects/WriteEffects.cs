// Stand-in for MonoGame's effect compiler (mgfxc), which needs Wine and DirectX and cannot run on
// these machines. At build time it writes the four effects the game loads (Effect/None,
// GrayScale, Negative, Sepia) as compiled .xnb files for the DesktopGL platform, each with a GLSL
// pixel shader that keeps SpriteBatch's own vertex shader.
using System.IO;
using System.Text;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

public class WriteEffects : Task
{
    [Required]
    public string OutputDir { get; set; }

    public override bool Execute()
    {
        Directory.CreateDirectory(OutputDir);
        Write("None", 1, false, "gl_FragColor = c;");
        Write("Negative", 2, false, "gl_FragColor = vec4(c.a - c.rgb, c.a);");
        Write("GrayScale", 3, true,
            "float g = dot(c.rgb, vec3(0.299, 0.587, 0.114));\n" +
            "gl_FragColor = vec4(mix(c.rgb, vec3(g), ps_uniforms_vec4[0].x), c.a);");
        Write("Sepia", 4, false,
            "vec3 s = vec3(dot(c.rgb, vec3(0.393, 0.769, 0.189)), dot(c.rgb, vec3(0.349, 0.686, 0.168)), dot(c.rgb, vec3(0.272, 0.534, 0.131)));\n" +
            "gl_FragColor = vec4(min(s, vec3(c.a)), c.a);");
        return true;
    }

    /// <summary>
    /// One technique with one pass whose pixel shader samples the sprite, tints it by the sprite
    /// colour and runs the body; with percentage, a float parameter Percentage reaches the shader
    /// as ps_uniforms_vec4[0].x.
    /// </summary>
    void Write(string name, int key, bool percentage, string body)
    {
        string glsl = "#ifdef GL_ES\nprecision mediump float;\nprecision mediump int;\n#endif\n" +
            (percentage ? "uniform vec4 ps_uniforms_vec4[1];\n" : "") +
            "uniform sampler2D ps_s0;\nvarying vec4 vFrontColor;\nvarying vec4 vTexCoord0;\n" +
            "void main()\n{\nvec4 c = texture2D(ps_s0, vTexCoord0.xy) * vFrontColor;\n" + body + "\n}\n";
        byte[] code = Encoding.ASCII.GetBytes(glsl);

        var mgfx = new MemoryStream();
        var w = new BinaryWriter(mgfx);
        w.Write(Encoding.ASCII.GetBytes("MGFX"));
        w.Write((byte)10);
        w.Write((byte)0);
        w.Write(key);

        // Constant buffers: Percentage is parameter 0 at offset 0 of a 16-byte buffer.
        w.Write(percentage ? 1 : 0);
        if (percentage)
        {
            w.Write("ps_uniforms_vec4");
            w.Write((short)16);
            w.Write(1);
            w.Write(0);
            w.Write((ushort)0);
        }

        // Shaders: one pixel shader sampling texture slot 0 through ps_s0.
        w.Write(1);
        w.Write(false);
        w.Write(code.Length);
        w.Write(code);
        w.Write((byte)1);
        w.Write((byte)0);
        w.Write((byte)0);
        w.Write((byte)0);
        w.Write(false);
        w.Write("ps_s0");
        w.Write((byte)(percentage ? 1 : 0));
        w.Write((byte)(percentage ? 1 : 0));
        if (percentage)
        {
            w.Write((byte)0);
        }
        w.Write((byte)0);

        // Parameters: Percentage (a scalar float, 1 by default) before the sprite texture (an
        // object of type Texture2D).
        w.Write(percentage ? 2 : 1);
        if (percentage)
        {
            Parameter(w, 0, 3, "Percentage", 1);
            w.Write(1f);
        }
        Parameter(w, 3, 7, "Texture", 0);

        // One technique, one pass: SpriteBatch's vertex shader (-1) and pixel shader 0.
        w.Write(1);
        w.Write(name);
        w.Write(0);
        w.Write(1);
        w.Write("P0");
        w.Write(0);
        w.Write(-1);
        w.Write(0);
        w.Write(false);
        w.Write(false);
        w.Write(false);
        w.Write(Encoding.ASCII.GetBytes("MGFX"));
        w.Flush();
        byte[] effect = mgfx.ToArray();

        var xnb = new MemoryStream();
        var x = new BinaryWriter(xnb);
        x.Write(Encoding.ASCII.GetBytes("XNBd"));
        x.Write((byte)5);
        x.Write((byte)0);
        x.Write(0);
        x.Write((byte)1);
        x.Write("Microsoft.Xna.Framework.Content.EffectReader");
        x.Write(0);
        x.Write((byte)0);
        x.Write((byte)1);
        x.Write(effect.Length);
        x.Write(effect);
        x.Flush();
        byte[] file = xnb.ToArray();
        // The total size goes in the header, after "XNB", the platform, version and flag bytes.
        byte[] size = System.BitConverter.GetBytes(file.Length);
        System.Array.Copy(size, 0, file, 6, 4);
        File.WriteAllBytes(Path.Combine(OutputDir, name + ".xnb"), file);
    }

    /// <summary>
    /// A parameter's class, type, name, empty semantic, no annotations, its rows and columns, no
    /// elements and no struct members; a float's value follows.
    /// </summary>
    static void Parameter(BinaryWriter w, byte parameterClass, byte type, string name, byte size)
    {
        w.Write(parameterClass);
        w.Write(type);
        w.Write(name);
        w.Write("");
        w.Write(0);
        w.Write(size);
        w.Write(size);
        w.Write(0);
        w.Write(0);
    }
}
