/*
 * Stores canvas objects keyed by their hash codes, disposes them on removal and keeps one
 * selected.
 */
using System.Collections.Generic;

namespace Spotter
{
  class CanvasObjects : Dictionary<int, ICanvasObject>
  {
    public CanvasObjects() : base()
    {
      this.IsAllHidden = false;
    }

    public bool IsAllHidden { get; set; }

    public void AddObject(ICanvasObject canvasObject)
    {
      // Two objects with equal hash codes cannot both be added, because Dictionary.Add throws
      // ArgumentException.
      this.Add(canvasObject.GetHashCode(), canvasObject);
    }

    public void RemoveObject(ICanvasObject canvasObject)
    {
      this.Remove(canvasObject.GetHashCode());
      canvasObject.Dispose();
    }

    public void RemoveSelected()
    {
      // Objects are collected first because removing entries while enumerating Values would throw.
      List<ICanvasObject> objectsToRemove = new List<ICanvasObject>();
      foreach (ICanvasObject o in this.Values)
      {
        if (o.Selected)
        {
          objectsToRemove.Add(o);
        }
      }

      foreach (ICanvasObject o in objectsToRemove)
      {
        this.RemoveObject(o);
      }

    }

    public void Select(ICanvasObject selectedCanvasObject)
    {
      foreach (ICanvasObject o in this.Values)
      {
        if (o.Selected)
        {
          o.Selected = false;
        }
      }

      selectedCanvasObject.Selected = true;
    }

  }
}
