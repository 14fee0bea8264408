/*
 * Splits a table of row heights and column widths into print partitions by grouping consecutive
 * rows into levels and consecutive columns into partition columns, so that each group fits its
 * clip size. The constructor builds both arrays at once. ElementEnumerator then walks every
 * level/column cell in the chosen PartitionOrder, either across the columns of a level first or
 * down the levels of a column first. The ordinal and lookup methods map cells and source row or
 * column indexes back to partition positions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NGridDrawer.Partitions
{
    // Class : describe a partition.
    // It helps to rearrange a content in multiple Levels (on y axis) or in Column (on x axis). 
    // This is a sort of print layout builder...
    public class PartitionGrid
    {
        /// <summary>
        /// These hold the sum of every row height and every column width, because each row and
        /// column lands in exactly one group.
        /// </summary>
        float _height;
        float _width;

        /// <summary>
        /// These are built by BuildPartition, and their indexes are the level and column ids
        /// carried by PartitionElement.
        /// </summary>
        PartitionColumn[] partitionColumns;
        PartitionLevel[] partitionLevels;
        protected PartitionOrder PartitionOrder { get; set; }

        PartitionGrid()
        {
        }

        /// <summary>
        /// Stores the sizes and then partitions them immediately, so the counts and lookups work as
        /// soon as construction ends.
        /// </summary>
        public PartitionGrid(float[] rowsHeight, float[] columnsWidth, PartitionOrder partitionOrder, float[] clipHeights,
            float[] clipWidths) : this()
        {
            this.rowsHeight = rowsHeight;
            this.columnsWidth = columnsWidth;
            PartitionOrder = partitionOrder;
            BuildPartition(clipHeights, clipWidths);
        }

        float[] columnsWidth { get; set; }

        float[] rowsHeight { get; set; }

        public float Width
        {
            get { return _width; }
        }

        public float Height
        {
            get { return _height; }
        }

        public int PartitionColumnCount
        {
            get { return partitionColumns.Length; }
        }

        public int PartitionLevelCount
        {
            get { return partitionLevels.Length; }
        }

        public PartitionElement FirstElement
        {
            get { return new PartitionElement(this, 0, 0); }
        }

        /// <summary>
        /// Because this is an iterator getter, each read returns a new lazy enumerator that starts
        /// at cell (0,0) and follows NextElement until it returns null.
        /// </summary>
        public IEnumerator<PartitionElement> ElementEnumerator
        {
            get
            {
                PartitionElement element = FirstElement;
                while (element != null)
                {
                    yield return element;
                    element = NextElement(element);
                }
            }
        }

        /// <summary>
        /// Rebuilds levels, then columns, from new clip sizes, which resets Height and Width, and
        /// returns this for chaining.
        /// </summary>
        public PartitionGrid BuildPartition(float[] clipHeights, float[] clipWidths)
        {
            BuildPartitionLevels(clipHeights);
            BuildPartitionColumns(clipWidths);
            return this;
        }

        public PartitionColumn PartitionColumn(int index)
        {
            return partitionColumns[index];
        }

        public PartitionLevel PartitionLevel(int index)
        {
            return partitionLevels[index];
        }

        /// <summary>
        /// Groups consecutive rows into levels. A level keeps taking rows while its running height
        /// plus the next row stays within the current clip height, and it always takes at least one
        /// row even if that row alone is too tall. The clip index moves on per level and stays on
        /// the last entry, so a single clip height serves every level. For example, rows {10,20,30}
        /// with clip {35}: 10+20=30 fits and 30+30 does not, so level 0 is rows 0-1 (30) and level
        /// 1 is row 2 (30); Height is 60.
        /// </summary>
        protected void BuildPartitionLevels(float[] clipHeights)
        {
            // With no row heights, no level is built and Height stays 0.
            bool hasHeightDefine = rowsHeight.Length > 0;

            _height = 0f;
            if (hasHeightDefine)
            {
                int rowId = 0;
                int clipId = 0;
                var lefts = new List<int>();
                var rights = new List<float>();
                // levelHeight always holds the next row to try, so the inner loop can test the fit
                // before adding that row.
                float levelHeight = rowsHeight[rowId];
                do
                {
                    // lefts collects each level's first row and rights its height; both are
                    // inserted at the front and reversed after the loop, which restores build
                    // order.
                    lefts.Insert(0, rowId);

                    float clipHeight = 0;
                    // Fixe ID de 'broj' to found last full row

                    do
                    {
                        clipHeight += levelHeight;
                        if ((++rowId) < rowsHeight.Length)
                            levelHeight = rowsHeight[rowId];
                    } while (rowId < rowsHeight.Length && clipHeight + levelHeight <= clipHeights[clipId]);


                    rights.Insert(0, clipHeight);
                    _height += clipHeight;
                    if (clipId + 1 < clipHeights.Length) clipId++;
                } while (rowId < rowsHeight.Length);

                lefts.Reverse();
                rights.Reverse();
                float[] level_height = rights.ToArray();
                int[] levels_index = lefts.ToArray();
                partitionLevels = new PartitionLevel[levels_index.Length];
                for (int i = 0; i < levels_index.Length; i++)
                {
                    // A level ends one row before the next level starts, and the last level ends
                    // on the final row.
                    var descriptor = new PartitionLevel(this,
                        i, levels_index[i], i + 1 < levels_index.Length ? levels_index[i + 1] - 1 : rowsHeight.Length - 1,
                        level_height[i]
                        );
                    partitionLevels[i] = descriptor;
                }
            }
        }

        /// <summary>
        /// Applies the same grouping to column widths against clip widths. Here hasWidthDefine is
        /// reused to mean that columns remain.
        /// </summary>
        protected void BuildPartitionColumns(float[] clipWidths)
        {
            bool hasWidthDefine = columnsWidth.Length > 0;

            _width = 0f;
            if (hasWidthDefine)
            {
                int colId = 0;
                int clipId = 0;
                var lefts = new List<int>();
                var rights = new List<float>();
                do
                {
                    lefts.Insert(0, colId);

                    float clipWidth = 0;
                    // Fixe ID de 'broj' to found last full row

                    do
                    {
                        clipWidth += columnsWidth[colId];
                        // This becomes false after the last column, so the inner condition
                        // short-circuits before it reads columnsWidth past its end, and the outer
                        // loop stops.
                        hasWidthDefine = ((++colId) != columnsWidth.Length);
                    } while (hasWidthDefine && clipWidth + columnsWidth[colId] <= clipWidths[clipId]);


                    rights.Insert(0, clipWidth);
                    _width += clipWidth;
                    if (clipId + 1 < clipWidths.Length) clipId++;
                } while (hasWidthDefine);

                lefts.Reverse();
                rights.Reverse();
                float[] col_width = rights.ToArray();
                int[] columns_index = lefts.ToArray();
                partitionColumns = new PartitionColumn[columns_index.Length];
                for (int i = 0; i < columns_index.Length; i++)
                {
                    var descriptor = new PartitionColumn(this,
                        i, columns_index[i], i + 1 < columns_index.Length ? columns_index[i + 1] - 1 : columnsWidth.Length - 1,
                        col_width[i]
                        );
                    partitionColumns[i] = descriptor;
                }
            }
        }

        /// <summary>
        /// Returns the cell after (levelIndex, columnIndex) in PartitionOrder, or null once past
        /// the grid. For example, with OrderByLevelFirst and 3 columns by 2 levels, (0,2) wraps to
        /// (1,0), while (1,2) wraps to (2,0), which fails the bounds check and gives null.
        /// </summary>
        public PartitionElement NextElement(int levelIndex, int columnIndex)
        {
            bool canIncrement;
            switch (PartitionOrder)
            {
                // <columns|Level< as next: col:0,lvl:0; col:1,lvl:0; col:2,lvl:0;... to ...; col:N,lvl:x;...
                // Next level after 'column:N, level:x,'  is: col:0,lvl:x+1;...
                case PartitionOrder.OrderByLevelFirst:
                    canIncrement = (columnIndex + 1) < PartitionColumnCount;
                    
                    if (!canIncrement)
                    {
                        //wrapp to next next level
                        levelIndex++;
                        columnIndex = 0;
                    } // incr next column on same level
                    else columnIndex++;
                    break;

                // <Levels|column< as next: lvl:0,col=0; lvl:1,col:0; lvl:2,col:0;... to... ; lvl:N,col:x;...
                // Next column after 'level:N, column:x' is lvl:0,col:x+1;
                case PartitionOrder.OrderByColumnFirst:
                    canIncrement = (levelIndex + 1) < PartitionLevelCount;
                    
                    if (!canIncrement)
                    {
                        // wrapp to next column
                        columnIndex++;
                        levelIndex = 0;
                    } // incr next Level on same column
                    else levelIndex++;

                    break;

                default:
                    Debug.Assert(false, "chosen navigation mode not known by PartitionGrid");
                    break;
            }

            // Only the wrapped index can leave the grid, so this check is what ends the
            // enumeration.
            canIncrement = levelIndex < partitionLevels.Length && columnIndex < partitionColumns.Length;
            if (!canIncrement) return null;
            return new PartitionElement(this, levelIndex, columnIndex);
        }

        public PartitionElement NextElement(PartitionElement element)
        {
            return NextElement(element.LevelId, element.ColumnId);
        }

        /// <summary>
        /// Gives a cell's position in enumeration order. With OrderByLevelFirst and 3 columns,
        /// level 1 column 2 is 1*3+2 = 5, the sixth element yielded; an unknown order gives 0.
        /// </summary>
        public int GetPartitionOrdinal(int levelId, int columnId)
        {
            switch (PartitionOrder)
            {
                case PartitionOrder.OrderByLevelFirst:
                    return levelId*PartitionColumnCount + columnId;

                case PartitionOrder.OrderByColumnFirst:
                    return columnId*PartitionLevelCount + levelId;
            }
            return 0;
        }

        /// <summary>
        /// Finds the partition column holding a source column by skipping partitions that end
        /// before it, and returns -1 when none spans it, such as for a negative index or one past
        /// the last column.
        /// </summary>
        public int PartitionColumnIdFromColumnId(int columnId)
        {
            for (int i = 0; i < PartitionColumnCount; i++)
            {
                if (PartitionColumn(i).LastColumn < columnId) continue;

                if (PartitionColumn(i).FirstColumn <= columnId) return i;
            }
            return -1;
        }

        /// <summary>
        /// Does the same lookup for a source row against the levels.
        /// </summary>
        public int PartitionLevelIdFromRowId(int rowId)
        {
            for (int i = 0; i < PartitionLevelCount; i++)
            {
                if (PartitionLevel(i).LastRow < rowId) continue;

                if (PartitionLevel(i).FirstRow <= rowId) return i;
            }
            return -1;
        }
    }
}
