using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Resources;
using Xunit;

namespace JalnoNor.Tests
{
   /// <summary>
   /// The views' resources, read from the built JalnoNor.UI.dll as metadata: no WPF type is loaded.
   /// </summary>
   public class ViewsTests : IDisposable
   {
      private const string PackPrefix = "/JalnoNor.UI;component/";
      private readonly PEReader pe;
      private readonly MetadataReader md;

      public ViewsTests()
      {
         // tests/bin/<Configuration>/<TargetFramework>/ -> 001_JalnoNorUISolids/bin/<Configuration>/<TargetFramework>/
         var output = new DirectoryInfo(AppContext.BaseDirectory);
         string dll = Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "001_JalnoNorUISolids", "bin",
            output.Parent.Name, output.Name, "JalnoNor.UI.dll");
         pe = new PEReader(File.OpenRead(dll));
         md = pe.GetMetadataReader();
      }

      public void Dispose() => pe.Dispose();

      [Fact]
      public void EveryPackUriHasItsBaml()
      {
         var baml = Read("JalnoNor.UI.g.resources");
         var uris = new List<string>();
         for (var h = MetadataTokens.UserStringHandle(1); !h.IsNil; h = md.GetNextHandle(h))
            if (md.GetUserString(h).StartsWith(PackPrefix))
               uris.Add(md.GetUserString(h));

         Assert.Contains(PackPrefix + "solids/extrude/solidsextrudemanagerview.xaml", uris);
         Assert.Equal(28, uris.Count); // the 20 views with XAML in src/ and the 8 whose generated code is kept
         foreach (string uri in uris)
            Assert.True(baml.ContainsKey(Path.ChangeExtension(uri.Substring(PackPrefix.Length), ".baml")), uri);
      }

      [Fact]
      public void EveryResourceStringResolves()
      {
         int classes = 0;
         foreach (var type in md.TypeDefinitions.Select(md.GetTypeDefinition))
         {
            // A resource class: get_ResourceManager names its base name, each other getter its key.
            var getters = type.GetMethods().Select(md.GetMethodDefinition).Where(m => md.GetString(m.Name).StartsWith("get_"))
               .ToLookup(m => md.GetString(m.Name) == "get_ResourceManager");
            if (!getters[true].Any())
               continue;
            classes++;
            string baseName = Literals(getters[true].Single()).Single();
            var strings = Read(baseName + ".resources");
            Assert.True(strings != null, baseName);
            foreach (string key in getters[false].SelectMany(Literals))
               Assert.True(strings.TryGetValue(key, out object value) && value is string text && text.Length > 0, baseName + ": " + key);
         }
         Assert.Equal(14, classes);
      }

      /// <summary>The string literals (ldstr) of a method body.</summary>
      private IEnumerable<string> Literals(MethodDefinition method)
      {
         byte[] il = pe.GetMethodBody(method.RelativeVirtualAddress).GetILBytes();
         for (int i = 0; i + 4 < il.Length; i++)
            if (il[i] == 0x72 && il[i + 4] == 0x70)
               yield return md.GetUserString(MetadataTokens.UserStringHandle(BitConverter.ToInt32(il, i + 1) & 0xFFFFFF));
      }

      /// <summary>The entries of an embedded .resources manifest resource, or null if it is absent.</summary>
      private Dictionary<string, object> Read(string name)
      {
         foreach (var resource in md.ManifestResources.Select(md.GetManifestResource))
         {
            if (md.GetString(resource.Name) != name)
               continue;
            // In the resources section each resource is its length (4 bytes) and then its bytes.
            var section = pe.GetSectionData(pe.PEHeaders.CorHeader.ResourcesDirectory.RelativeVirtualAddress);
            var data = section.GetReader((int)resource.Offset, section.Length - (int)resource.Offset);
            using var reader = new ResourceReader(new MemoryStream(data.ReadBytes(data.ReadInt32())));
            return reader.Cast<DictionaryEntry>().ToDictionary(e => (string)e.Key, e => e.Value);
         }
         return null;
      }
   }
}
