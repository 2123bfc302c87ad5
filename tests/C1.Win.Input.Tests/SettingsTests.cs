using System.Collections.Generic;
using System.Drawing;
using C1.Framework;
using C1.Win.Input;
using Xunit;

public class SettingsTests
{
	[Fact]
	public void SettingsNotifyEachRealChange()
	{
		Assert.False(new UpDownButtonSettings().Visible);
		var settings = new UpDownButtonSettings(true);
		Assert.True(settings.Visible && settings.InterceptKeys);
		var changed = new List<string>();
		settings.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
		settings.Alignment = settings.Alignment = UpDownButtonAlignment.UpLeftDownRight;
		Image first = new Bitmap(8, 6), second = new Bitmap(4, 4);
		settings.UpImage = first;
		var up = Assert.IsType<C1BitmapIcon>(settings.UpIcon);
		Assert.Equal(new Size(8, 6), up.Size);
		Assert.Same(first, settings.UpImage);
		settings.UpImage = second;
		Assert.Same(second, up.Source);
		settings.DownImage = first;
		settings.DownImage = second;
		Assert.Same(second, settings.DownImage);
		Assert.Equal(new Size(8, 6), settings.DownIcon.Size);
		settings.UpImage = settings.DownImage = null;
		Assert.Null(settings.UpIcon ?? settings.DownIcon);
		settings.InterceptKeys = false;
		Assert.Equal(new[] { "Alignment", "UpIcon", "DownIcon", "DownIcon", "UpIcon", "InterceptKeys" }, changed);
	}
}
