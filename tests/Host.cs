using System;
using System.IO;
using UnityEditor;
using UnityEngine;
using Xunit;

// The drawers print to standard output, which the tests read, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Norsaza.Tests
{
    // Plays Unity's part for the tests: a material with one property, and what a draw prints.
    static class Host
    {
        public static string Drawn(Action draw)
        {
            var output = new StringWriter();
            var standard = Console.Out;
            Console.SetOut(output);
            try { draw(); }
            finally { Console.SetOut(standard); }
            return output.ToString();
        }

        public static (MaterialProperty, MaterialEditor) Material(MaterialProperty.PropType type, params string[] keywords)
        {
            var material = new Material { name = "Test" };
            foreach (string keyword in keywords) material.EnableKeyword(keyword);
            var prop = new MaterialProperty { name = "_Prop", displayName = "Prop", type = type, targets = new UnityEngine.Object[] { material } };
            return (prop, new MaterialEditor { target = material, properties = new[] { prop } });
        }
    }
}
