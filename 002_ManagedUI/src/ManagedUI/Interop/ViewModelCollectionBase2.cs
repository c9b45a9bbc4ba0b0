/*
 * A read-only observable list of hole fit view models over an inner ObservableCollection created
 * in the constructor. It holds a reference to the native collection, an optional delegate that
 * wraps a native proxy into a view model, and a collection observer built over a null pointer.
 * When disposing, Dispose calls ReleaseResources, then disposes the observer and the native
 * reference handles, each inside a finally.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JalnoNor.ViewModels;

namespace ManagedUI.Interop;

[DefaultMember("Item")]
public class ViewModelCollectionBase2 : ReadOnlyObservableCollection<SolidsHoleFitViewModel>, IDisposable
{
	/// <summary>
	/// Wraps the native collection; its items come from the native side as they are added.
	/// </summary>
	unsafe public ViewModelCollectionBase2(NativeRecord31* input)
		: this(input, null, 0)
	{
	}

	/// <summary>
	/// The single-argument constructor chains here with a null delegate and 0.
	/// </summary>
	unsafe public ViewModelCollectionBase2(NativeRecord31* input, ProxyWrapping wrapping, int unused)
		: base(new System.Collections.ObjectModel.ObservableCollection<SolidsHoleFitViewModel>())
	{
		m_ProxyWrapping = wrapping;
		m_spWrapping = new NativeValueReference((NativeLayouts.NativeValueBlock*)input);
		m_spCollectionObserver = new NativeCollectionObserver(null);
	}

	public unsafe delegate SolidsHoleFitViewModel ProxyWrapping(IObservableModelProxy* proxy);

	private bool m_IsDisposed;

	private ProxyWrapping m_ProxyWrapping;

	private unsafe readonly NativeValueReference m_spWrapping;

	private unsafe readonly NativeCollectionObserver m_spCollectionObserver;

	/// <summary>
	/// The cast holds because base.Items is the list passed to the base constructor.
	/// </summary>
	protected ObservableCollection<SolidsHoleFitViewModel> ObservableItems => (ObservableCollection<SolidsHoleFitViewModel>)base.Items;

	private unsafe void ReleaseResources()
	{
		m_spWrapping.reset();
		m_ProxyWrapping = null;
		Module1.wxq(m_spCollectionObserver.op_MemberSelection());
		m_spCollectionObserver.reset();
		// Items are disposed but left in the list, and null entries are skipped.
		foreach (SolidsHoleFitViewModel item in ObservableItems)
		{
			((IDisposable)item)?.Dispose();
		}
		if (!m_IsDisposed)
		{
			m_IsDisposed = true;
		}
	}

	protected override unsafe void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
	{
		// Change notifications are raised only while the observer's target is non-null; otherwise
		// the inner list changes without events.
		if (m_spCollectionObserver.GetTarget() != null)
		{
			base.OnCollectionChanged(args);
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				ReleaseResources();
			}
			finally
			{
				try
				{
					((IDisposable)m_spCollectionObserver).Dispose();
				}
				finally
				{
					((IDisposable)m_spWrapping).Dispose();
				}
			}
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
