/*
 * Checks the XML and binary op decoders and a two-block VM run by reading what they write to the
 * console. Each test instance swaps in its own string writers in the constructor and restores the
 * previous ones in Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

using pumpkin.display;
using pumpkin.displayInternal;
using pumpkin.swf.vm;
using pumpkin.swf.vm.ops;
using pumpkin.utils;

// The tests that read console output, in one class so that they don't run in parallel.
public class ConsoleTests : IDisposable
{
	/// <summary>
	/// Field initialisers run before the constructor body, so oldOut and oldError hold the writers
	/// that were in place before the redirect.
	/// </summary>
	StringWriter output = new StringWriter();
	StringWriter errors = new StringWriter();
	TextWriter oldOut = Console.Out;
	TextWriter oldError = Console.Error;

	public ConsoleTests()
	{
		Console.SetOut(output);
		Console.SetError(errors);
	}

	public void Dispose()
	{
		Console.SetOut(oldOut);
		Console.SetError(oldError);
	}

	/// <summary>
	/// Uses the same name-to-type mapping as Program, so op element names must match class names
	/// exactly.
	/// </summary>
	public static Dictionary<string, Type> registry()
	{
		return typeof(SimpleActionOP).Assembly.GetTypes()
			.Where(t => t.IsSubclassOf(typeof(SimpleActionOP)))
			.ToDictionary(t => t.Name);
	}

	/// <summary>
	/// NoSuchOP is dropped with a logged error. An unknown field is ignored. An int given for str
	/// cannot be set, so str stays null and the failure is logged.
	/// </summary>
	[Fact]
	public void xmlScriptDecodesTypedFieldsAndSkipsUnknownOps()
	{
		List<SimpleActionOP> ops = SimpleActionVMXmlReader.decodeString(registry(),
			"<actions><LabelBlockOP><name type=\"string\">frame1</name></LabelBlockOP>" +
			"<NoSuchOP><x type=\"int\">1</x></NoSuchOP>" +
			"<GotoAndStopActionOP><frame type=\"int\">4</frame><unknown type=\"int\">1</unknown></GotoAndStopActionOP>" +
			"<DispatchEventActionOP><eventClassArgs type=\"array\"><a type=\"float\">1.5</a></eventClassArgs></DispatchEventActionOP>" +
			"<TraceOP><str type=\"int\">3</str></TraceOP></actions>");

		Assert.Equal(new[] { typeof(LabelBlockOP), typeof(GotoAndStopActionOP), typeof(DispatchEventActionOP), typeof(TraceOP) },
			ops.Select(o => o.GetType()));
		Assert.Equal("frame1", ((LabelBlockOP)ops[0]).name);
		Assert.Equal(4, ((GotoAndStopActionOP)ops[1]).frame);
		Assert.Equal(new ArrayList { 1.5f }, ((DispatchEventActionOP)ops[2]).eventClassArgs);
		Assert.Null(((TraceOP)ops[3]).str);
		Assert.Contains("Failed to find a VM OP named 'NoSuchOP'", errors.ToString());
		Assert.Contains("Failed to apply vm prop 'str'", errors.ToString());
	}

	/// <summary>
	/// Writes a field's name and its type name; the caller writes the value after it.
	/// </summary>
	static void field(BinaryWriter w, string name, string type)
	{
		w.Write(name);
		w.Write(type);
	}

	[Fact]
	public void binaryScriptDecodesTypedFieldsAndSkipsUnknownOps()
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter w = new BinaryWriter(stream);
		// The count of 4 includes NoSuchOP. Its nested dict holds an array with an int and a bool,
		// and it must be read through completely so that the next op name lines up.
		w.Write(4);
		w.Write("NoSuchOP");
		w.Write(1);
		field(w, "nested", "dict");
		w.Write(1);
		w.Write("list");
		w.Write("array");
		w.Write(2);
		w.Write("int");
		w.Write(7);
		w.Write("bool");
		w.Write(true);
		w.Write("GotoAndPlayActionOP");
		w.Write(2);
		field(w, "label", "string");
		w.Write("end");
		field(w, "frame", "int");
		w.Write(3);
		w.Write("DispatchEventActionOP");
		w.Write(1);
		field(w, "eventClassArgs", "array");
		w.Write(1);
		w.Write("float");
		w.Write(2.5f);
		w.Write("TraceOP");
		w.Write(1);
		// A bool value for str fails to set, which produces the second expected error.
		field(w, "str", "bool");
		w.Write(false);
		// Rewinds the stream so that decoding starts at the op count.
		stream.Position = 0;

		List<SimpleActionOP> ops = SimpleActionVMBinaryReader.decode(registry(), new SwfBinaryReader(stream));

		// Three ops remain because the unknown op is skipped.
		Assert.Equal(new[] { typeof(GotoAndPlayActionOP), typeof(DispatchEventActionOP), typeof(TraceOP) },
			ops.Select(o => o.GetType()));
		Assert.Equal("end", ((GotoAndPlayActionOP)ops[0]).label);
		Assert.Equal(3, ((GotoAndPlayActionOP)ops[0]).frame);
		Assert.Equal(new ArrayList { 2.5f }, ((DispatchEventActionOP)ops[1]).eventClassArgs);
		Assert.Contains("Failed to find a VM OP named 'NoSuchOP'", errors.ToString());
		Assert.Contains("Failed to apply vm prop 'str'", errors.ToString());
	}

	[Fact]
	public void runFrameRunsTheLabelledBlockUntilItsEnd()
	{
		MovieClip root = new MovieClip();
		root.labels["end"] = 10;
		MovieClip child = new MovieClip() { name = "child" };
		child.stop();
		root.addChild(child);
		List<SimpleActionOP> ops = new List<SimpleActionOP> {
			new LabelBlockOP() { name = "a" },
			new TraceOP() { str = "in a" },
			new GotoAndStopActionOP() { label = "end" },
			new PlayActionOP() { target = "child" },
			new BlocEndOP(),
			new TraceOP() { str = "past the end" },
			new LabelOP() { name = "b" },
			new GotoAndPlayActionOP() { frame = 4 },
			new StopActionOP() { target = "child" },
			new NavigateToUrlOP() { url = "http://localhost/page" },
			new SetSceneOP() { levelName = "menu" }
		};
		SimpleActionVM vm = new SimpleActionVM();

		// The run starts after block a. It prints, moves root to label end (frame 10) and stops
		// it, and starts the child. The test expects it to halt at BlocEndOP, so the trace after
		// it never prints.
		vm.runFrame(root, ops, "a", new SafeHashtable());
		Assert.Equal(10, root.currentFrame);
		Assert.False(root.isPlaying);
		Assert.True(child.isPlaying);
		Assert.Contains("in a", output.ToString());
		Assert.DoesNotContain("past the end", output.ToString());

		// LabelOP b runs to the end of the list. Root goes to frame 4 and plays, the child stops,
		// and the last two ops print their engine messages.
		vm.runFrame(root, ops, "b", new SafeHashtable());
		Assert.Equal(4, root.currentFrame);
		Assert.True(root.isPlaying);
		Assert.False(child.isPlaying);
		Assert.Contains("Application.OpenURL: the engine would open http://localhost/page", output.ToString());
		Assert.Contains("Application.LoadLevel: the engine would load the scene menu", output.ToString());
	}
}
