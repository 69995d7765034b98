/*
 * Keeps a grid index of layout items so nearby items can be found without scanning every item.
 * Register files an item under the square zone of each vertex of its bounds, and Remove looks up
 * the same zones from the item's current bounds. GetNeighbors scans the zones covered by an item's
 * box, widened by a set number of zones on every side. It yields each item found there once,
 * skipping the queried item.
 */
namespace Jalnora.Packages.Diagram.Layouts
{
	using System;
	using System.Collections.Generic;
	using Nevron.Diagram;
	using Nevron.Diagram.Layout;
	using System.Drawing;
	using Nevron.GraphicsCore;
    
    using NDrawing = Nevron.GraphicsCore;

    internal class LayoutMap
    {
        float zoneSize; //Tamanho do "quadrado"
        int neighborExpand; //Quantidade de zonas a serem verificadas alem das que estao contidas no quadrado do objeto.
        /// <summary>
        /// Outer key is the zone X index and inner key is the zone Y index, each holding the items
        /// with a vertex in that zone.
        /// </summary>
        Dictionary<int, Dictionary<int, List<LayoutItem>>> m_map = new Dictionary<int, Dictionary<int, List<LayoutItem>>>();

        internal LayoutMap(IEnumerable<LayoutItem> layoutItems, float zoneSize, int neighborExpand)
        {
            this.zoneSize = zoneSize;
            this.neighborExpand = neighborExpand;

            foreach (LayoutItem layoutItem in layoutItems)
            {
                Register(layoutItem);
            }
        }

        internal void Register(LayoutItem layoutItem)
        {
            Point zone;
            Dictionary<int, List<LayoutItem>> ydictionary;
            List<LayoutItem> litems;

            NRectangleF bounds = layoutItem.Bounds;
            foreach (NPointF vertex in bounds.Vertices)
            {
                // Floor rather than a cast keeps negative coordinates in the right zone: with
                // zoneSize 100, a vertex at (250, -30) maps to zone (2, -1), while a cast would
                // give (2, 0).
                zone = new Point((int)(Math.Floor(vertex.X / zoneSize)), (int)(Math.Floor(vertex.Y / zoneSize)));

                if (!m_map.TryGetValue(zone.X, out ydictionary))
                {
                    ydictionary = new Dictionary<int, List<LayoutItem>>();
                    m_map[zone.X] = ydictionary;
                }
                
                if (!ydictionary.TryGetValue(zone.Y, out litems))
                {
                    litems = new List<LayoutItem>();
                    ydictionary[zone.Y] = litems;
                }
                // An item whose vertices share a zone is added there once per vertex, so the list
                // can hold duplicates.
                litems.Add(layoutItem);
            }
        }

        internal void Remove(LayoutItem layoutItem)
        {
            NRectangleF bounds = layoutItem.Bounds;

            // Bounds must match those used by Register, or the zone lookup can throw
            // KeyNotFoundException.
            foreach (NPointF vertex in bounds.Vertices)
                m_map[(int)(Math.Floor(vertex.X / zoneSize))][(int)(Math.Floor(vertex.Y / zoneSize))].Remove(layoutItem);
        }

        /// <summary>
        /// Runs lazily, so the map should not change while the result is being enumerated.
        /// </summary>
        internal IEnumerable<LayoutItem> GetNeighbors(LayoutItem layoutItem)
        {
            //Pega as zonas do layoutItem
            Point 
                p1 = new Point((int)(Math.Floor(layoutItem.Location.X / zoneSize)), (int)(Math.Floor(layoutItem.Location.Y / zoneSize))),
                p2 = new Point((int)(Math.Floor((layoutItem.Location.X + layoutItem.Width) / zoneSize)), (int)(Math.Floor((layoutItem.Location.Y + layoutItem.Height) / zoneSize)));

            Dictionary<LayoutItem, LayoutItem> visited = new Dictionary<LayoutItem, LayoutItem>();
            // With zoneSize 100, location (250, 40), size 100x20 and neighborExpand 1, p1 is (2,
            // 0) and p2 is (3, 0), so x runs 1 to 4 and y runs -1 to 1, giving 12 zones.
            for (int x = p1.X - neighborExpand; x <= p2.X + neighborExpand; x++)
            {
                for (int y = p1.Y - neighborExpand; y <= p2.Y + neighborExpand; y++)
                {
                    Dictionary<int, List<LayoutItem>> yNeight;
                    List<LayoutItem> layoutItems;

                    if (m_map.TryGetValue(x, out yNeight) && yNeight.TryGetValue(y, out layoutItems))
                    {
                        foreach (LayoutItem itemNeighbor in layoutItems)
                        {
                            if (!visited.ContainsKey(itemNeighbor))
                            {
                                visited.Add(itemNeighbor, itemNeighbor); //Apenas para controlar os itens que ja acrescentou. uma entidade pode estar em mais de uma "zone".
                                if (itemNeighbor != layoutItem)
                                    yield return itemNeighbor;
                            } 
                        }
                    }
                }
            }
        }                
    }
}
