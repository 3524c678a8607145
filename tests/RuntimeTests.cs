/*
 * Covers nested XML message params, where a run starts for a null, found or unknown label, a
 * listener block running inside another run, event bubbling, and MovieClip's lookups by label and
 * child name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Xunit;

using pumpkin.display;
using pumpkin.events;
using pumpkin.swf.vm;
using pumpkin.swf.vm.ops;
using pumpkin.utils;

public class RuntimeTests
{
	[Fact]
	public void decodeMessageReadsNestedParams()
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml("<message><params type=\"dict\"><list type=\"array\"><i type=\"int\">1</i>" +
			"<b type=\"bool\">1</b></list><off type=\"bool\">0</off></params></message>");

		Hashtable table = (Hashtable)SimpleActionVMXmlReader.decodeMessage(doc);

		// The bool nodes hold 1 and 0, which decode to true and false.
		Assert.Equal(new ArrayList { 1, true }, table["list"]);
		Assert.Equal(false, table["off"]);
	}

	[Fact]
	public void labelRulesPickWhereARunStarts()
	{
		List<SimpleActionOP> ops = new List<SimpleActionOP> {
			new GotoAndPlayActionOP() { frame = 2 },
			new LabelOP() { name = "x" },
			new StopActionOP()
		};
		MovieClip fromStart = new MovieClip();
		MovieClip fromLabel = new MovieClip();
		MovieClip unknown = new MovieClip();

		// A null label starts at index 0. The first op moves to frame 2 and plays, and the
		// StopActionOP later stops the clip.
		new SimpleActionVM().runFrame(fromStart, ops, null, new SafeHashtable());
		// Label x starts at index 2, so only the stop runs: frame 1, stopped.
		new SimpleActionVM().runFrame(fromLabel, ops, "x", new SafeHashtable());
		// An unknown label gives pc -1, so no op runs and the clip keeps frame 1 and keeps
		// playing.
		new SimpleActionVM().runFrame(unknown, ops, "nope", new SafeHashtable());

		Assert.Equal(2, fromStart.currentFrame);
		Assert.False(fromStart.isPlaying);
		Assert.Equal(1, fromLabel.currentFrame);
		Assert.False(fromLabel.isPlaying);
		Assert.Equal(1, unknown.currentFrame);
		Assert.True(unknown.isPlaying);
	}

	[Fact]
	public void dispatchedEventRunsTheListenerBlockThenTheOuterBlockGoesOn()
	{
		MovieClip root = new MovieClip();
		MovieClip button = new MovieClip() { name = "button" };
		root.addChild(button);
		button.stop();
		// The dispatch is expected to run the onGo block, which plays the button. The main block
		// then goes on to frame 3, which depends on runFrame restoring the outer pc and state.
		List<SimpleActionOP> ops = new List<SimpleActionOP> {
			new LabelBlockOP() { name = "main" },
			new AddEventListenerOP() { eventName = "go", gotoLabel = "onGo" },
			new DispatchEventActionOP("go"),
			new GotoAndStopActionOP() { frame = 3 },
			new BlocEndOP(),
			new LabelBlockOP() { name = "onGo" },
			new PlayActionOP() { target = "button" },
			new BlocEndOP()
		};
		SimpleActionVM vm = new SimpleActionVM();
		SafeHashtable globals = new SafeHashtable();

		vm.runFrame(root, ops, "main", globals);

		Assert.True(button.isPlaying);
		Assert.Equal(3, root.currentFrame);
		Assert.False(root.isPlaying);
	}

	[Fact]
	public void bubblingEventReachesTheParentAndOtherEventsDoNot()
	{
		MovieClip root = new MovieClip();
		MovieClip button = new MovieClip();
		root.addChild(button);
		List<string> seen = new List<string>();
		button.addEventListener("click", delegate(CEvent e) {
			seen.Add("button " + (e.currentTarget == button) + " " + e.eventPhase);
		});
		root.addEventListener("click", delegate(CEvent e) {
			seen.Add("root " + (e.target == button) + " " + (e.currentTarget == root) + " " + e.eventPhase);
		});

		// This event bubbles, so the button's listener runs at the target and root's listener runs
		// in the bubbling phase.
		button.dispatchEvent(new CEvent("click", true, false));
		// This event does not bubble, so only the button's listener sees it.
		button.dispatchEvent(new CEvent("click"));

		Assert.Equal(new[] { "button True 2", "root True True 3", "button True 2" }, seen);
	}

	[Fact]
	public void movieClipIgnoresUnknownLabelsAndChildrenOfAnotherType()
	{
		MovieClip root = new MovieClip();
		// The child is a plain DisplayObject, so asking for a MovieClip by its name gives null
		// through the as cast.
		root.addChild(new DisplayObject() { name = "shape" });
		// An unknown label leaves frame 1 and the playing state unchanged.
		root.gotoAndStop("missing");

		Assert.Equal(1, root.currentFrame);
		Assert.True(root.isPlaying);
		Assert.Null(root.getChildByName<MovieClip>("shape"));
		Assert.NotNull(root.getChildByName<DisplayObject>("shape"));
	}
}
