/*
 * Declares a callback for a class told when the image at a given Uri has been updated.
 */
using System;

namespace MonoTouch.Dialog.Utilities
{
	public interface IImageUpdated {
		void UpdatedImage (Uri uri);
	}
}
