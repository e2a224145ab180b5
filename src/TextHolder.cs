/*
 * Mutable holder for one string. It is null until SetValue is called.
 */
using System;

internal sealed class TextHolder {
	private String _value;

	internal TextHolder() {
	}

	internal String GetValue() {
		return this._value;
	}

	internal void SetValue(String value) {
		this._value = value;
	}
}
